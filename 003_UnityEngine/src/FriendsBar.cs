/*
 * Builds the horizontal bar of Facebook friends and a shared info panel for the selected one.
 * Start creates one FriendInfoItem per friend, keyed by friend id in friendsItems, and then asks
 * ExperienceManager for online data; each ONLINE_PLAYERS_UPDATED event reorders the items by that
 * data. A click on an item reaches ShowInfo, which fills the panel from ExperienceManager's maps
 * and places it at the item, while Update closes it on clicks elsewhere. JoinTable uses the table
 * id that ShowInfo last stored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FriendsBar : MonoBehaviour
{
    public FriendInfoItem ListItemPrefab;
    public GameObject Container;
    public GameObject PlayerInfoPanel;
    public Button JoinButton;
    public Text PlayerExperience;
    public Text PlayerChips;
    public HorizontalScrollView ScrollView;
    public RectTransform FriendsItemsContainer;

    private Dictionary<string, FriendInfoItem> friendsItems;
    private string tableId;
    private FBFriend currentSelectedFriend;

    void Awake()
    {
        GlobalEventManager.AddListener(GlobalEvent.ONLINE_PLAYERS_UPDATED, UpdateViews);

        PlayerInfoPanel.SetActive(false);
    }

    void OnDestroy()
    {
        GlobalEventManager.RemoveListener(GlobalEvent.ONLINE_PLAYERS_UPDATED, UpdateViews);
    }

    void Start()
    {
        friendsItems = new Dictionary<string, FriendInfoItem>();
        var fbFriends = FacebookManager.Instance.FbFriends;
        foreach (var fb in fbFriends)
        {
            FriendInfoItem infoItem = Instantiate(ListItemPrefab);
            infoItem.transform.SetParent(Container.transform, false);
            infoItem.UpdateUI(fb, this);
            infoItem.UpdateOnlineStatus(false, false);
            // Each friend id must be unique, since Dictionary.Add throws on a repeated key.
            friendsItems.Add(fb.Id, infoItem);
        }

        ScrollView.OnWidthUpdated();

        //Request friends online status.
        ExperienceManager.QueryFriendsData();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (PlayerInfoPanel.activeSelf)
            {
                // A press counts as inside the panel only when the selected object's direct parent
                // is the panel itself; deeper children do not count.
                if (EventSystem.current.currentSelectedGameObject == null ||
                    EventSystem.current.currentSelectedGameObject.transform.parent != PlayerInfoPanel.transform)
                {
                    PlayerInfoPanel.SetActive(false);
                }
            }
            else
            {
                // Clearing the selection while the panel is closed lets a click on the same friend
                // open it again, past ShowInfo's same-friend check.
                currentSelectedFriend = null;
            }
        }
    }

    void UpdateViews()
    {
        List<FBFriend> fbFriends = FacebookManager.Instance.FbFriends;
        // Each playing friend moves to index 1, and each online-only friend goes just after the
        // playing ones placed so far. For A playing, B online and C playing, the order from index
        // 1 becomes C, A, B, and index 0 stays with whatever child already holds it.
        int onlinePlayingFriends = 1;
        foreach (var fb in fbFriends)
        {
            // Friends missing from the status map are skipped and keep their earlier markers and
            // position.
            if (ExperienceManager.FriendsOnlineStatusInfos.ContainsKey(fb.Id))
            {
                PlayerOnlineInfo onlineInfo = ExperienceManager.FriendsOnlineStatusInfos[fb.Id];
                FriendInfoItem itemInfo = friendsItems[fb.Id];
                bool isPlaying = !string.IsNullOrEmpty(onlineInfo.TableId);
                itemInfo.UpdateOnlineStatus(true, isPlaying);
                if (isPlaying)
                {
                    itemInfo.transform.SetSiblingIndex(1);
                    ++onlinePlayingFriends;
                }
                else
                {
                    itemInfo.transform.SetSiblingIndex(onlinePlayingFriends);
                }
            }
        }

        LayoutRebuilder.MarkLayoutForRebuild(FriendsItemsContainer);
    }

    public void ShowInfo(FBFriend friend)
    {
        if (currentSelectedFriend == friend) //We don't want to update if it's the same selected.
        {
            return;
        }

        currentSelectedFriend = friend;

        // The button starts disabled and becomes interactable only for a friend with a non-empty
        // table id.
        JoinButton.interactable = false;
        if (ExperienceManager.FriendsOnlineStatusInfos.ContainsKey(friend.Id))
        {
            PlayerOnlineInfo onlineInfo = ExperienceManager.FriendsOnlineStatusInfos[friend.Id];
            JoinButton.interactable = !string.IsNullOrEmpty(onlineInfo.TableId);
            tableId = onlineInfo.TableId;
        }

        PlayerExperience.text = "0";
        if (ExperienceManager.FriendsExperiences.ContainsKey(friend.Id))
        {
            Dictionary<int, PlayerGameExperience> gameExperiences = ExperienceManager.FriendsExperiences[friend.Id];
            // The experience shown is for the game the local player last played, and it falls back
            // to 0.
            int gameId = PlayerManager.Instance.Player.LatestGamePlayed;
            if (gameExperiences.ContainsKey(gameId))
            {
                PlayerExperience.text = NumberUtils.FormatNumberWithCommas(gameExperiences[gameId].Experience);
            }
        }

        PlayerChips.text = "0";
        if (ExperienceManager.FriendsChips.ContainsKey(friend.Id))
        {
            PlayerChips.text = NumberUtils.FormatNumber(ExperienceManager.FriendsChips[friend.Id]);
        }

        Transform friendItem = friendsItems[friend.Id].transform;
        // Only x follows the item; the panel keeps its own y and z.
        PlayerInfoPanel.transform.position = new Vector3(friendItem.position.x, PlayerInfoPanel.transform.position.y,
            PlayerInfoPanel.transform.position.z);

        PlayerInfoPanel.SetActive(true);
    }

    public void JoinTable()
    {
        Brain.Instance.JoinTable(tableId);
    }
}
