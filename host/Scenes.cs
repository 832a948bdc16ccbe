// The start example's scenes: what Unity's scene files would hold, as root objects per build index.
using System;
using System.Collections.Generic;
using com.galbetor.trix.protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// Registers scenes 0 (loading), 1 (main) and 2 (table) with the engine stand-in. Each root is
/// created active, so the scripts that hide themselves in Awake still register their listeners.
/// Inspector fields are filled by the engine stand-in; the callbacks add what a scene file sets
/// beyond that: list sizes, seat numbers, shared objects, value-changed wiring, and prefabs kept
/// out of the scene (under an inactive holder, so clones come out active).
/// </summary>
public static class Scenes
{
    static readonly Dictionary<string, int> counts = new Dictionary<string, int>
    {
        { "TableController.PlayersViews", 4 },
        { "TableController.PlayingSittingPositions", 4 },
        { "PotView.BidViews", 4 },
        { "CardsManager.PlayersCardsContainers", 4 },
        { "TrixTable.SuitesCardsContainers", 4 },
        { "DailyBonusPopup.DaysView", 5 },
        { "ChipsPurchasePopup.PackagesImages", 7 },
        { "DiamondsPurchasePopup.PackagesImages", 5 },
        { "VIPPurchasePopup.PackagesImages", 3 },
        { "WinCompetitionNotification.RankTextList", 3 },
        { "WinCompetitionNotificationItem.RankImages", 3 },
        { "GameTypeView.GameTypes", Enum.GetValues(typeof(GameType)).Length },
        { "GameTypeSpinner.GameTypes", Enum.GetValues(typeof(GameType)).Length },
        // Spinner frames: the Trix table's types (TRIX, COM) and the Baloot table's (SUN, HOKOM x4).
        { "GameTypeSpinner.TrixSprites", 2 },
        { "GameTypeSpinner.BalootSprites", 5 },
    };

    public static void Register()
    {
        EngineLoop.ElementCount = field =>
            counts.TryGetValue(field.DeclaringType.Name + "." + field.Name, out int n) ? n
            : field.Name == "PackagesValues" || field.Name == "PackagesPrices" ? 3 : 13;
        EngineLoop.RegisterScene(GameConstants.LOADING_SCENE, LoadingScene);
        EngineLoop.RegisterScene(GameConstants.MAIN_SCENE, MainScene);
        EngineLoop.RegisterScene(GameConstants.PLAYING_SCENE, TableScene);
    }

    static void LoadingScene()
    {
        Events();
        Root<LoadingPanel>();
    }

    static void MainScene()
    {
        Services();
        Root<MainPanel>();

        SelectTablePanel tables = Root<SelectTablePanel>();
        Prefabs(tables, tables.ListItemPrefab);

        SelectionMenu menu = Root<SelectionMenu>();
        Prefabs(menu, menu.MenuItem);

        FriendsBar friends = Root<FriendsBar>();
        Prefabs(friends, friends.ListItemPrefab);
        // The arrows drive the ScrollRect on the same object; the friends sit in its content,
        // behind a fixed first tile; the info panel's controls are its direct children.
        ScrollRect scroll = friends.ScrollView.gameObject.AddComponent<ScrollRect>();
        scroll.onValueChanged.AddListener(friends.ScrollView.OnValueChanged);
        friends.Container.transform.SetParent(scroll.viewport, false);
        scroll.content = (RectTransform)friends.Container.transform;
        UnityEngine.Object.Destroy(friends.FriendsItemsContainer.gameObject);
        friends.FriendsItemsContainer = scroll.content;
        new GameObject("InviteTile").transform.SetParent(friends.Container.transform, false);
        friends.ScrollView.LeftButton.gameObject.AddComponent<Button>();
        friends.ScrollView.RightButton.gameObject.AddComponent<Button>();
        friends.ScrollView.LeftButton.LeftButton = true;
        foreach (Component c in new Component[] { friends.JoinButton, friends.PlayerExperience, friends.PlayerChips })
            c.transform.SetParent(friends.PlayerInfoPanel.transform, false);

        Root<SettingsMenu>();
        Root<AdsManager>();
        Root<BuyChipsButton>();
        Root<BuyDiamondsButton>();

        StorePopup store = Root<StorePopup>();
        Prefabs(store, store.BackCardPrefb, store.DecorationsPrefb, store.RingPrefb);
        Tabs(store.TabsGroup, store.OnTabChanged, store.BackCardsSelector, Child<Toggle>(store, "TableItemsSelector"), Child<Toggle>(store, "RingsSelector"));
        Root<ChipsPurchasePopup>();
        Root<DiamondsPurchasePopup>();
        Root<VIPPurchasePopup>();

        InviteFriendsPopup invite = Root<InviteFriendsPopup>();
        Prefabs(invite, invite.ListItemPrefab);
        invite.SearchField.onValueChanged.AddListener(text => invite.Search());

        SendGiftsPopup gifts = Root<SendGiftsPopup>();
        Prefabs(gifts, gifts.ListItemPrefab);
        SendDiamondsPopup diamonds = Root<SendDiamondsPopup>();
        Prefabs(diamonds, diamonds.ListItemPrefab);
        Root<DailyBonusPopup>();

        // The row templates' NotificationsPopup fields already point at this popup (filled from
        // the enclosing object).
        NotificationsPopup notifications = Root<NotificationsPopup>();
        Prefabs(notifications, notifications.NewLevelNotificationPrefab, notifications.DailyBonusNotificationPrefab,
            notifications.WinCompetitionNotificationPrefab);

        CompetitionResultsPopup results = Root<CompetitionResultsPopup>();
        Prefabs(results, results.ListItemPrefab);
        Tabs(results.TabsGroup, results.OnTabChanged, results.WorldTab, results.CountryTab, results.FriendsTab);
        Root<JoinCompetitionPopup>();
        Root<CompetitionHelpPopup>();
        Root<LoadingIndicator>();
        Root<CanvasManager>();
    }

    static void TableScene()
    {
        Services();
        Root<TweenAnimator>();

        TableController table = Root<TableController>();
        // Views by seat start in the sitting panel; the result and share panels stay the last two
        // children, above the views that zooming moves to childCount - 2.
        for (int seat = 0; seat < table.PlayersViews.Count; seat++)
        {
            table.PlayersViews[seat].Seat = seat;
            table.PlayersViews[seat].transform.SetParent(table.SittingPanel, false);
        }
        table.ResultPopup.transform.SetAsLastSibling();
        table.ShareWin.transform.SetAsLastSibling();
        table.RaiseCheckPopup.RaiseSlider.onValueChanged.AddListener(value => table.RaiseCheckPopup.UpdateRaise());
        table.RaiseCallPopup.RaiseSlider.onValueChanged.AddListener(value => table.RaiseCallPopup.UpdateRaise());

        CardsManager cards = Root<CardsManager>();
        Prefabs(cards, cards.CardGamePrefab, cards.BackCardPrefab);

        Root<ChatInput>();
        for (int seat = 0; seat < 4; seat++)
        {
            ChatBubble bubble = Root<ChatBubble>();
            bubble.seat = seat;
            bubble.name = "ChatBubble" + seat;
        }
        Root<SettingsMenu>();
        Root<CanvasManager>();
    }

    static T Root<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

    static T Child<T>(Component parent, string name) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go.AddComponent<T>();
    }

    static void Events()
    {
        var go = new GameObject("EventSystem");
        go.AddComponent<EventSystem>();
        go.AddComponent<StandaloneInputModuleCustom>();
    }

    // First in the scene, so SoundManager has read the sound setting before SettingsMenu's Awake shows it.
    static void Services()
    {
        Events();
        Root<SoundManager>();
        Root<MessagePanel>();
    }

    static void Prefabs(Component owner, params Component[] templates)
    {
        var holder = new GameObject("Prefabs");
        holder.transform.SetParent(owner.transform, false);
        holder.SetActive(false);
        foreach (Component template in templates) template.transform.SetParent(holder.transform, false);
    }

    // Tab toggles in one group; each change calls the tab handler with the tab's index, as the
    // inspector's static-argument call does.
    static void Tabs(ToggleGroup group, Action<int> changed, params Toggle[] toggles)
    {
        for (int i = 0; i < toggles.Length; i++)
        {
            int index = i;
            toggles[i].group = group;
            toggles[i].onValueChanged.AddListener(on => changed(index));
        }
    }
}
