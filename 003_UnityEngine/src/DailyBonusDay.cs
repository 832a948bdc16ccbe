/*
 * Draws one day of the daily bonus strip in one of three states. Disabled days are greyed with the
 * button off, the current day is enlarged and wired to the collect callback, and any other day
 * shows as already collected.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonusDay : MonoBehaviour {
	public Text BonusValue;
	public Button CollectButton;
	public GameObject CollectedIcon;
	public GameObject ActiveBackground;
	public GameObject AnimationBackground;
	public GameObject CurrentIndicator;
	public GameObject DummyButton;

	public void UpdateUI(int giftId, int bonus, bool disabled, bool current, System.Action<int> clickCallback) {
		BonusValue.text = "تحصيل " + NumberUtils.FormatNumber(bonus);
		if (disabled) {
			// gray out the bonus
			CollectedIcon.SetActive(false);
			ActiveBackground.SetActive(false);
			AnimationBackground.SetActive(false);
			CurrentIndicator.SetActive(false);
			CollectButton.interactable = false;

		} else if (current) {
			// highlight the bonus
			transform.localScale = Vector3.one * 1.1f;
			CollectedIcon.SetActive(false);
			CollectButton.onClick.AddListener(() => {
				clickCallback(giftId);
			});
			// Moving it last makes it render above its siblings, so the 1.1 scale overlaps its
			// neighbours instead of sitting under them.
			transform.SetAsLastSibling();
			
		} else {
			// not in use or signed off
			AnimationBackground.SetActive(false);
			CurrentIndicator.SetActive(false);
			CollectButton.interactable = false;
			DummyButton.SetActive(false);
		}
	}
}
