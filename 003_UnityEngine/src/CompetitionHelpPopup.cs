/// <summary>
/// Popup with no behavior of its own, opened by the competition help event.
/// </summary>
public class CompetitionHelpPopup : BasePopup {
    protected override GlobalEvent GetShowEvent() {
        return GlobalEvent.OPEN_COMPETITION_HELP_POPUP;
    }
}
