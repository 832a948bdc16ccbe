/*
 * Lists tables for the player's latest game type, filtered by a blind and a query type (all, VIP
 * or normal), and lets the player pick one to join. Awake subscribes to global events and picks a
 * starting blind. Changing the game type, blind or table type clears the list, shows the loading
 * indicator and sends a query through Brain. The result comes back through the AVAILABLE_TABLES
 * event to RenderTables, which groups tables by player count, trims each group with SortTables and
 * fills pooled rows. Rows share one ToggleGroup that enables JoinButton, and JoinTable checks VIP
 * status, blind and chips before asking Brain to join.
 */
using System;
using System.Collections.Generic;
using com.galbetor.trix.protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class SelectTablePanel : MonoBehaviour {
    public TableViewItem ListItemPrefab;
    public ScrollRect ScrollView;
    public GameObject LoadingIndicator;
    public Text BlindSelector;
    public Text VIPSelector;
    public Button JoinButton;
    /// <summary>
    /// Holds every row RenderTables has created. Rows are reused and never removed, so rows left
    /// over from an earlier query stay here while inactive, which is why JoinTable checks
    /// activeSelf.
    /// </summary>
    List<TableViewItem> tableItems;
    ToggleGroup toggleGroup;
    Blinds blind;
    QueryTableType queryType;
    /// <summary>
    /// Display order of the player-count groups: tables with 3 players first, then 2, 1 and 0, with
    /// full 4-player tables last. Each entry is a key into the dictionary built in RenderTables.
    /// </summary>
    static int[] orderByPlayers = new int[]{3,2,1,0,4};

    /// <summary>
    /// Filled once in Awake. Enum.GetValues returns values sorted by their underlying number, so
    /// index order is ascending and matches the menu positions passed to SelectionMenu.
    /// </summary>
    Array availableBlinds, availableQueryTableTypes;

    void Awake() {
        GlobalEventManager.AddListener(GlobalEvent.GAME_TYPE_CHANGED, HandleGameTypeChanged);
        GlobalEventManager.AddListener(GlobalEvent.VIP_SUBSCRIPTION_RESULT, UpdatePlayerVIP);
        GlobalEventManager.AddListener<List<Table>>(GlobalEvent.AVAILABLE_TABLES, RenderTables);
        availableBlinds = Enum.GetValues(typeof(Blinds));
        availableQueryTableTypes = Enum.GetValues(typeof(QueryTableType));
        // allowSwitchOff lets the player deselect a row and lets ClearTables turn every toggle
        // off, which in turn disables JoinButton through OnToggleSelected.
        toggleGroup = gameObject.AddComponent<ToggleGroup>();
        toggleGroup.allowSwitchOff = true;
        tableItems = new List<TableViewItem>();
        // Only sets the starting blind; no query is sent from Awake.
        SelectBestBlind();
    }

    void OnDestroy() {
        GlobalEventManager.RemoveListener(GlobalEvent.GAME_TYPE_CHANGED, HandleGameTypeChanged);
        GlobalEventManager.RemoveListener(GlobalEvent.VIP_SUBSCRIPTION_RESULT, UpdatePlayerVIP);
        GlobalEventManager.RemoveListener<List<Table>>(GlobalEvent.AVAILABLE_TABLES, RenderTables);
    }

    /// <summary>
    /// Walks the blinds from highest to lowest and takes the first one not above the max blind for
    /// the latest game type. The loop stops before index 0 because index 0 is the fallback: if
    /// nothing higher fits, the lowest blind is used even when it exceeds maxBlind. Example: blinds
    /// 100, 500, 1000 with maxBlind 600 gives i=2 (1000 &gt; 600, skip), then i=1 (500 fits), so
    /// the blind is 500.
    /// </summary>
    void SelectBestBlind() {
        int gameTypePlayed = PlayerManager.Instance.Player.LatestGamePlayed;
        int maxBlind = TableUtils.GetMaxBlind(gameTypePlayed);
        for (int i = availableBlinds.Length - 1; i > 0 ; i--) {
            int availableBlind = (int)availableBlinds.GetValue(i);
            if (availableBlind <= maxBlind) {
                SetBlind(availableBlind);
                return;
            }
        }
        SetBlind((int)availableBlinds.GetValue(0));
    }

    /// <summary>
    /// Updates the label and field only; callers that want new results follow it with FilterTables.
    /// </summary>
    void SetBlind(int blind) {
        BlindSelector.text = NumberUtils.FormatNumber(blind);
        this.blind = (Blinds)blind;
    }

    void HandleGameTypeChanged() {
        SelectBestBlind();
        FilterTables();
    }

    /// <summary>
    /// Hides the current rows and shows the loading indicator. The indicator is hidden again only
    /// when RenderTables receives results. LatestGamePlayed is cast straight to TableType for the
    /// query.
    /// </summary>
    void FilterTables() {
        ClearTables();
        LoadingIndicator.SetActive(true);
        Brain.Instance.QueryTables(blind, (TableType)PlayerManager.Instance.Player.LatestGamePlayed, queryType);
    }

    /// <summary>
    /// On a subscription result, subscribers switch to the VIP filter and everyone else to ALL;
    /// SetTableType then re-queries.
    /// </summary>
    void UpdatePlayerVIP() {
        SetTableType(VIPManager.SubscribedUser ? QueryTableType.VIP : QueryTableType.ALL);
    }

    void SetTableType(QueryTableType queryType) {
        this.queryType = queryType;
        switch(queryType) {
            case QueryTableType.VIP:
                VIPSelector.text = "طاولة VIP";
                break;
            case QueryTableType.NORMAL:
                VIPSelector.text = "طاولة عادية";
                break;
            default:
                VIPSelector.text = "الكل";
                break;
        }
        FilterTables();
    }

    void FilterTableByBlind(int blind) {
        SetBlind(blind);
        FilterTables();
    }

    /// <summary>
    /// Tables whose NumPlayers is outside 0..4 match no case and are not shown. This method only
    /// activates the rows it fills, so it relies on ClearTables having deactivated every row before
    /// the query was sent.
    /// </summary>
    void RenderTables(List<Table> tables) {
        LoadingIndicator.SetActive(false);
        List<Table> tablesWith3Players = new List<Table>();
        List<Table> tablesWith2Players = new List<Table>();
        List<Table> tablesWith1Player = new List<Table>();
        List<Table> tablesWith4Player = new List<Table>();
        List<Table> tablesWith0Player = new List<Table>();

        Table t;
        for (int i = 0; i < tables.Count; i++) {
            t = tables[i];
            switch(t.NumPlayers) {
                case 3:
                    tablesWith3Players.Add(t);
                    break;
                case 2:
                    tablesWith2Players.Add(t);
                    break;
                case 1:
                    tablesWith1Player.Add(t);
                    break;
                case 0:
                    tablesWith0Player.Add(t);
                    break;
                case 4:
                    tablesWith4Player.Add(t);
                    break;
            }
        }

        Dictionary<int, List<Table>> tablesByPlayerCount = new Dictionary<int, List<Table>>();
        tablesByPlayerCount.Add(0, SortTables(tablesWith0Player));
        tablesByPlayerCount.Add(1, SortTables(tablesWith1Player));
        tablesByPlayerCount.Add(2, SortTables(tablesWith2Players));
        tablesByPlayerCount.Add(3, SortTables(tablesWith3Players));
        tablesByPlayerCount.Add(4, SortTables(tablesWith4Player));
        
        int tableItemCount = 0;
        for (int j = 0 ; j < orderByPlayers.Length; j++) {
            var tablesByPlayer = tablesByPlayerCount[orderByPlayers[j]];
            foreach(Table table in tablesByPlayer) {
                // A new row is created only when the content has fewer children than the rows
                // filled so far; otherwise the child at that index is reused. This assumes the
                // content's children are exactly these rows, in creation order.
                if (ScrollView.content.transform.childCount <= tableItemCount) {
                    TableViewItem tableViewItem = Instantiate(ListItemPrefab);
                    tableViewItem.Selector.group = toggleGroup;
                    tableViewItem.Selector.onValueChanged.AddListener(OnToggleSelected);
                    // Listeners are attached only at creation, so reused rows never collect
                    // duplicate handlers.
                    tableViewItem.Selector.onClick.AddListener(() => GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND));
                    tableViewItem.transform.SetParent(ScrollView.content.transform, false);
                    tableItems.Add(tableViewItem);
                }
                // The number shown is the 1-based position across all groups, so with 2
                // three-player tables and 1 two-player table, the two-player row is numbered 3.
                ScrollView.content.transform.GetChild(tableItemCount).GetComponent<TableViewItem>().UpdateUI(tableItemCount + 1, table);
                ScrollView.content.transform.GetChild(tableItemCount).gameObject.SetActive(true);
                tableItemCount ++;
            }
        }
    }

    /// <summary>
    /// Caps each player-count group at 4 tables. Under the VIP or NORMAL filter, the first four are
    /// kept. Under ALL, VIP and normal tables are mixed: two of each when both kinds have at least
    /// two. With exactly one VIP table, that table is kept plus the first three normal ones.
    /// Otherwise there is exactly one normal table and at least four VIP ones, so the first three
    /// VIP are kept plus the normal one (for example, 6 VIP and 1 normal gives 3 + 1). Server order
    /// is kept within each kind.
    /// </summary>
    List<Table> SortTables(List<Table> tables) {
        if (tables.Count <= 4) {
            return tables;
        }

        if (queryType != QueryTableType.ALL) {
            return tables.GetRange(0, 4);
        }

        List<Table> vipTables = new List<Table>();
        List<Table> normalTables = new List<Table>();
        
        foreach(Table table in tables) {
            if (table.VIPTable) {
                vipTables.Add(table);
            } else {
                normalTables.Add(table);
            }
        }

        if (vipTables.Count == 0) {
            return normalTables.GetRange(0, 4);
        } else if (normalTables.Count == 0) {
            return vipTables.GetRange(0, 4);
        }

        List<Table> arrangedTables = new List<Table>();

        if (vipTables.Count >= 2 && normalTables.Count >= 2) {
            arrangedTables.AddRange(vipTables.GetRange(0, 2));
            arrangedTables.AddRange(normalTables.GetRange(0, 2));
        } else if (vipTables.Count == 1) {
            arrangedTables.AddRange(vipTables);
            arrangedTables.AddRange(normalTables.GetRange(0, 3));
        } else {
            arrangedTables.AddRange(vipTables.GetRange(0, 3));
            arrangedTables.AddRange(normalTables);
        }
        
        return arrangedTables;
    }

    /// <summary>
    /// The argument is ignored; the group state decides, so the button reflects whether any row is
    /// on after each change.
    /// </summary>
    void OnToggleSelected(bool selected) {
        if (toggleGroup.AnyTogglesOn()) {
            JoinButton.interactable = true;
        } else {
            JoinButton.interactable = false;
        }
    }

    /// <summary>
    /// Acts only on the first row that is both active and selected. A VIP table needs a
    /// subscription. The join goes ahead when the table's blind is at most maxBlind for the latest
    /// game type. Otherwise the message names chips if the blind exceeds ChipCount, and experience
    /// if not. Example: maxBlind 500 and blind 1000 gives the chips message with 800 chips and the
    /// experience message with 5000 chips.
    /// </summary>
    public void JoinTable() {
        foreach(TableViewItem tableViewItem in tableItems) {
            if (tableViewItem.gameObject.activeSelf && tableViewItem.Selector.isOn) {
                Table table = tableViewItem.GetTable();
                if (table.VIPTable) {
                    bool subscribedUser = VIPManager.SubscribedUser;
                    if (!subscribedUser) {
                        GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "يجب تفعيل الاشتراك بخدمه ال VIP");
                        return;
                    }
                }
                int gameTypePlayed = PlayerManager.Instance.Player.LatestGamePlayed;
                int maxBlind = TableUtils.GetMaxBlind(gameTypePlayed);
                if ((int)table.Blind <= maxBlind) {
                    Brain.Instance.JoinTable(table.Id);
                } else if ((int)table.Blind > PlayerManager.Instance.Player.ChipCount) {
                    GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "انت لا تملك ذراهم كافيه لتلعب");
                } else {
                    GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "انت لا تملك خبره كافيه");
                }
                break;
            }
        }
    }

    public void SelectBlind() {
        List<string> blindsTexts = new List<string>();
        for(int i = 0; i < availableBlinds.Length; i ++) {
            int availableBlind = (int)availableBlinds.GetValue(i);
            blindsTexts.Add(NumberUtils.FormatNumber(availableBlind));
        }

        // Opens the picker at the current blind's index. The callback maps the chosen index back
        // through availableBlinds, which matches the labels because both come from the same array.
        GlobalEventManager.Broadcast<List<string>, int, Action<int>>(GlobalEvent.SHOW_SELECTION_MENU, blindsTexts, Array.IndexOf(availableBlinds, blind), (scelectedIndex) => {
            SetBlind((int)availableBlinds.GetValue(scelectedIndex));
            FilterTables();
        });
    }

    public void SelectTableType() {
        List<string> tablesTexts = new List<string>();
        // Labels are matched to availableQueryTableTypes by position only, so their order must
        // follow the enum's value order.
        tablesTexts.Add("الكل");
        tablesTexts.Add("طاولة VIP");
        tablesTexts.Add("طاولة عادية");

        GlobalEventManager.Broadcast<List<string>, int, Action<int>>(GlobalEvent.SHOW_SELECTION_MENU, tablesTexts, Array.IndexOf(availableQueryTableTypes, queryType), (scelectedIndex) => {
            SetTableType((QueryTableType)availableQueryTableTypes.GetValue(scelectedIndex));
        });
    }

    void ClearTables() {
        // A value of 1 scrolls to the top. Rows are deactivated, not destroyed, so RenderTables
        // can reuse them.
        ScrollView.verticalNormalizedPosition = 1f;
        toggleGroup.SetAllTogglesOff();
        for (int i = 0; i < ScrollView.content.transform.childCount; i++) {
            ScrollView.content.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    public void PlayNow() {
        Brain.Instance.PlayNow();
    }
}
