/*
 * Keeps the client's cached copy of the player's experience, the game-gift counter and each
 * friend's experience, online status and chip count, all loaded from the experience servlet
 * through ServerManager. Each public query sends an "Operation" request, and its private handler
 * reads "objectToSend", updates static state and broadcasts a GlobalEvent so listeners can
 * refresh. Init must run before any friends response arrives, because the friends handler writes
 * into the dictionaries it creates; calling Init again drops all cached friend data. The friends
 * query also depends on FacebookManager having loaded its friend ids and FBFriend list.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using System.Linq;

public class ExperienceManager
{
	private const string EXPERIENCE_URL_LINK = "/ExperienceServlet";
    /// <summary>
    /// Keyed by friend id. Entries are only added or overwritten, never removed, so a friend
    /// missing from a later response keeps the last known value until Init runs.
    /// </summary>
    public static Dictionary<string, PlayerOnlineInfo> FriendsOnlineStatusInfos;
    public static Dictionary<string, Dictionary<int, PlayerGameExperience>> FriendsExperiences;
    public static Dictionary<string, double> FriendsChips;

    /// <summary>
    /// Set from the server by CountPlayerGameGifts or ListPlayerGifts and lowered by one for each
    /// collected gift; every change is followed by GAME_GIFTS_COUNTER_UPDATED.
    /// </summary>
    public static int GameGiftsCount = 0;

    public static void Init()
	{
        FriendsOnlineStatusInfos = new Dictionary<string, PlayerOnlineInfo>();
        FriendsExperiences = new Dictionary<string, Dictionary<int, PlayerGameExperience>>();
        FriendsChips = new Dictionary<string, double>();
        GameGiftsCount = 0;
    }
	
	/// <summary>
	/// Adds every array element to the current Player as a PlayerGameExperience, then broadcasts
	/// PLAYER_EXPERIENCE_CHANGED once after all items. A null array returns without broadcasting,
	/// while an empty array still broadcasts.
	/// </summary>
	public static void CreateExperienceFromJSONObject( JSONArray jsonResponse )
	{
		if ( jsonResponse == null )
		{
			return;
		}

		Player player = PlayerManager.Instance.Player;
		for ( int i = 0; i < jsonResponse.Count; i++ )
		{
			PlayerGameExperience exp = new PlayerGameExperience( jsonResponse[i] );

			player.AddExperienceItem( exp );
		}
        GlobalEventManager.Broadcast(GlobalEvent.PLAYER_EXPERIENCE_CHANGED);
    }

    public static void QueryUserExperience()
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("Operation", "userExperience");
        // Asks for the experience of the logged-in player's own user id.
        parameters.Add("toHandleObjectId", PlayerManager.Instance.Player.UserId.ToString());
        ServerManager.Instance.DoGet(EXPERIENCE_URL_LINK, parameters, HandleUserQueredExperience);
    }

    private static void HandleUserQueredExperience(JSONNode node)
    {
        JSONNode jsonResponse = node["objectToSend"];
        // If objectToSend is not an array, SimpleJSON's AsArray yields null and the early return
        // in CreateExperienceFromJSONObject skips the update.
        CreateExperienceFromJSONObject(jsonResponse.AsArray);
    }

    public static void CollectUserGameGift(int toCollectGiftId, System.Action callback)
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("Operation", "collectPlayerLevelUp");
        parameters.Add("toCollectLevelUpId", toCollectGiftId.ToString());
        // The lambda captures callback so that it runs only after the server answers; the response
        // body itself is not read.
        ServerManager.Instance.DoPost(EXPERIENCE_URL_LINK, parameters, (node) => HandleCollectUserGameGift(node, callback));
    }

    private static void HandleCollectUserGameGift(JSONNode node, System.Action callback)
    {
        // The counter is lowered locally rather than re-queried. Fresh diamond and chip balances
        // are then requested from PurchaseManager before the caller's callback runs.
        GameGiftsCount--;
        GlobalEventManager.Broadcast(GlobalEvent.GAME_GIFTS_COUNTER_UPDATED);
        PurchaseManager.RequestDiamondsAndChipsForUser();
        if (callback != null)
        {
            callback();
        }
    }

    public static void CountPlayerGameGifts()
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("Operation", "countPlayerGameGifts");
        ServerManager.Instance.DoGet(EXPERIENCE_URL_LINK, parameters, HandleCountPlayerGameGifts);
    }

    private static void HandleCountPlayerGameGifts(JSONNode node)
    {
        JSONNode jsonResponse = node["objectToSend"];
        // Here objectToSend is a bare integer rather than a list.
        GameGiftsCount = jsonResponse.AsInt;
        GlobalEventManager.Broadcast(GlobalEvent.GAME_GIFTS_COUNTER_UPDATED);
    }

    public static void ListPlayerGifts()
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("Operation", "listGifts");
        ServerManager.Instance.DoGet(EXPERIENCE_URL_LINK, parameters, HandleListPlayerGifts);
    }
    private static void HandleListPlayerGifts(JSONNode node)
    {
        JSONNode jsonResponse = node["objectToSend"];
        JSONArray giftsArray = jsonResponse.AsArray;
        // The counter is reset to the list length, so listing also resyncs it. For example, 3
        // gifts set the count to 3 and build three GameGiftItems, and the counter event goes out
        // before GAME_GIFTS_RECIEVED.
        GameGiftsCount = giftsArray.Count;
        GlobalEventManager.Broadcast(GlobalEvent.GAME_GIFTS_COUNTER_UPDATED);

        List<GameGiftItem> gifts = new List<GameGiftItem>();

        for (int i = 0; i < GameGiftsCount; i++)
        {
            GameGiftItem newGift = new GameGiftItem(giftsArray[i]);
            gifts.Add(newGift);
        }

        GlobalEventManager.Broadcast(GlobalEvent.GAME_GIFTS_RECIEVED, gifts);
    }



    // FRIENDS INFO
    public static void QueryFriendsData()
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("Operation", "friendsExperiences");
        // Joins ids with commas, so friends a, b and c give "a,b,c", and an empty list gives an
        // empty string. FbFriendsIds must already be filled by FacebookManager's friends callback,
        // because calling ToArray on a null list throws.
        parameters.Add("toHandleIds", string.Join(",", FacebookManager.Instance.FbFriendsIds.ToArray()));
        ServerManager.Instance.DoGet(EXPERIENCE_URL_LINK, parameters, HandleFriendsQueredExperience);
    }

    /// <summary>
    /// Iterates FbFriends rather than the response keys, so ids that are not in the current friend
    /// list are ignored. Each of the three maps is checked separately for each friend, and one
    /// broadcast follows after all friends are done.
    /// </summary>
    private static void HandleFriendsQueredExperience(JSONNode node)
    {
        JSONNode jsonResponse = node["objectToSend"];

        JSONNode experienceMap = jsonResponse["playerExperiencesMap"];
        JSONNode onlineStatusMap = jsonResponse["playerOnlineInfoMap"];
        JSONNode chipsMap = jsonResponse["playerChipsMap"];

        List<FBFriend> friends = FacebookManager.Instance.FbFriends;

        foreach(FBFriend friend in friends)
        {
            // set the experience for each friend
            JSONNode friendExperienceJSON = experienceMap[friend.Id];
            // A friend whose experience array is missing or empty keeps any earlier entry.
            if (friendExperienceJSON != null && friendExperienceJSON.Count > 0)
            {
                Dictionary<int, PlayerGameExperience> expForGames = new Dictionary<int, PlayerGameExperience>();
                for( int i = 0; i < friendExperienceJSON.Count; i++ )
                {
                    PlayerGameExperience newExp = new PlayerGameExperience(friendExperienceJSON[i]);
                    // Keyed by GameId, so if two entries share a game, the later one wins.
                    expForGames[newExp.GameId] = newExp;
                }
                FriendsExperiences[friend.Id] = expForGames;
            }

            // set the online status for each friend
            JSONNode friendOnlineJSON = onlineStatusMap[friend.Id];
            if (friendOnlineJSON != null)
            {
                PlayerOnlineInfo status = new PlayerOnlineInfo(friend.Id, friendOnlineJSON);
                FriendsOnlineStatusInfos[friend.Id] = status;
            }

            // set the chips amount for each friend
            JSONNode friendChipsJSON = chipsMap[friend.Id];
            if (friendChipsJSON != null)
            {
                FriendsChips[friend.Id] = friendChipsJSON.AsDouble;
            }
        }

        GlobalEventManager.Broadcast(GlobalEvent.ONLINE_PLAYERS_UPDATED);
    }
}
