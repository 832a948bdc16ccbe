/*
 * Keeps the competition state for the whole game in static fields and fills it from replies to the
 * competition endpoint. Each Request or join method builds an Operation parameter, sends it
 * through ServerManager, and passes a handler that reads the reply's "objectToSend" node. The
 * handler updates these statics and the current player in PlayerManager, then broadcasts a
 * GlobalEvent so that listeners can refresh. Init restores the defaults, which leaves the three
 * leaderboards null until the first scores reply arrives. UpdateCompetitionStatus sets the on/off
 * flag and fee from a status node passed in by other code.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CompetitionManager
{

    /// <summary>
    /// Set by both status paths. When HandleRequestCompetitionStatus sees this flag change, it also
    /// clears the player's joined flag.
    /// </summary>
    public static bool CompetitionOn;
    public static double CompetitionFee;
    public static List<PlayerItem> GlobalTopTen;
    public static List<PlayerItem> CountryTopTen;
    public static List<PlayerItem> FriendsTopTen;
    /// <summary>
    /// Written only by HandleRequestCompetitionScores, from the reply's numPlayers value.
    /// </summary>
    public static int NumPlayers; //How many people joined this competition


    /// <summary>
    /// Resets every field, including the leaderboards to null rather than empty lists, so code that
    /// reads them before a scores reply must handle null.
    /// </summary>
    public static void Init()
    {
        CompetitionOn = false;
        CompetitionFee = 0;
        GlobalTopTen = null;
        CountryTopTen = null;
        FriendsTopTen = null;
        NumPlayers = 0;
    }

    /// <summary>
    /// Every request here goes to this one path; the Operation parameter chooses what the server
    /// does.
    /// </summary>
    private static readonly string COMPETITION_LINK = "/CompetitionServlet";

    /// <summary>
    /// Shows the loading overlay before the POST. On error the callback only hides it again, so
    /// player state stays as it was. On success the handler hides it as its last step.
    /// </summary>
    public static void UserWantToJoinCompetition()
    {
        GlobalEventManager.Broadcast(GlobalEvent.SHOW_LOADING);
        Dictionary<string, string> urlParams = new Dictionary<string, string>();
        urlParams.Add("Operation", "userwanttojoin");
        ServerManager.Instance.DoPost(COMPETITION_LINK, urlParams, HandleUserWantToJoinCompetition, (string error) =>
        {
            GlobalEventManager.Broadcast(GlobalEvent.HIDE_LOADING);
        });
    }

    private static void HandleUserWantToJoinCompetition(SimpleJSON.JSONNode node)
    {
        // The chip and diamond values from the reply replace the local ones outright; nothing is
        // subtracted locally.
        var mainNode = node["objectToSend"];
        var chips = mainNode["chips"].AsDouble;
        PlayerManager.Instance.Player.SetChips(chips);
        var diamonds = mainNode["diamonds"].AsInt;
        PlayerManager.Instance.Player.SetDiamonds(diamonds);
        PlayerManager.Instance.Player.JoinedCompetition = true;
        GlobalEventManager.Broadcast(GlobalEvent.COMPETITION_STATUS_UPDATED);
        if (PlayerManager.Instance.Player.CompetitionScore == -1)
        {
            //Means this is the first time user is joining the competition
            //Open Competition Help & Rules Page
            GlobalEventManager.Broadcast(GlobalEvent.OPEN_COMPETITION_HELP_POPUP);
        }
        // The overlay is hidden only after the status and help-popup events have gone out.
        GlobalEventManager.Broadcast(GlobalEvent.HIDE_LOADING);
    }

    public static void RequestCompetitionScores()
    {
        Dictionary<string, string> urlParams = new Dictionary<string, string>();
        urlParams.Add("Operation", "viewcompetitionscores");
        // Sends the Facebook friend ids as one comma-joined string, for example ids "12" and "34"
        // become "12,34".
        urlParams.Add("toHandleIds", String.Join(",", FacebookManager.Instance.FbFriendsIds.ToArray()));
        ServerManager.Instance.DoGet(COMPETITION_LINK, urlParams, HandleRequestCompetitionScores, null);
    }

    /// <summary>
    /// Builds all three lists in locals and assigns each static only after it is sorted, so readers
    /// never see a partly built or unsorted leaderboard.
    /// </summary>
    private static void HandleRequestCompetitionScores(SimpleJSON.JSONNode node)
    {
        var mainNode = node["objectToSend"];
        NumPlayers = mainNode["numPlayers"].AsInt;
        var topTenNode = mainNode["topTen"];
        var countryTopTenNode = mainNode["countryTopTen"];
        var scoreMap = mainNode["playerCompetitionScoreMap"];
        var tmpGlobalTopTen = new List<PlayerItem>();
        // If this check fails, the global list stays empty rather than null; the country block
        // below works the same way.
        if (topTenNode != null)
        {
            for (int i = 0; i < topTenNode.Count; i++)
            {
                var playerItem = new PlayerItem(topTenNode[i]);
                tmpGlobalTopTen.Add(playerItem);
            }
        }
        var tmpCountryTopTen = new List<PlayerItem>();
        if (countryTopTenNode != null)
        {
            for (int i = 0; i < countryTopTenNode.Count; i++)
            {
                var playerItem = new PlayerItem(countryTopTenNode[i]);
                tmpCountryTopTen.Add(playerItem);
            }
        }
        var tmpFriendsTopTen = new List<PlayerItem>();
        // The score map is keyed by Facebook id string; the local player is looked up by their own
        // FbId, and the result is also stored on the player.
        var score = scoreMap[PlayerManager.Instance.Player.FbId.ToString()].AsInt;
        PlayerManager.Instance.Player.CompetitionScore = score;
        // The local player is always added first, so the friends board shows them even when no
        // friend has a score. They keep their real UserId.
        var playerLocal = new PlayerItem();
        playerLocal.Id = PlayerManager.Instance.Player.UserId;
        playerLocal.Name = PlayerManager.Instance.Player.PlayerName;
        playerLocal.Score = score;
        playerLocal.FbId = PlayerManager.Instance.Player.FbId.ToString();
        tmpFriendsTopTen.Add(playerLocal);
        var localFriends = FacebookManager.Instance.FbFriends;
        foreach (var friend in localFriends)
        {
            var friendScore = scoreMap[friend.Id];
            // Friends with no entry in the score map are left out, so this board holds only scored
            // friends plus the local player.
            if (friendScore != null)
            {
                score = friendScore.AsInt;
                playerLocal = new PlayerItem();
                // Friend entries get -1 as Id because only their Facebook id is known here.
                playerLocal.Id = -1;
                playerLocal.Name = friend.Name;
                playerLocal.Score = friendScore.AsInt;
                playerLocal.FbId = friend.Id;
                tmpFriendsTopTen.Add(playerLocal);
            }
        }

        //Sort the 3 sets in descending order
        tmpGlobalTopTen.Sort(delegate (PlayerItem x, PlayerItem y)
        {
            // Comparing y to x gives descending order, for example scores 5, 9, 7 become 9, 7, 5.
            // List.Sort is not stable, so players with equal scores may come out in any order.
            return y.Score.CompareTo(x.Score);
        });
        CompetitionManager.GlobalTopTen = tmpGlobalTopTen;

        tmpCountryTopTen.Sort(delegate (PlayerItem x, PlayerItem y)
        {
            return y.Score.CompareTo(x.Score);
        });
        CompetitionManager.CountryTopTen = tmpCountryTopTen;

        tmpFriendsTopTen.Sort(delegate (PlayerItem x, PlayerItem y)
        {
            return y.Score.CompareTo(x.Score);
        });
        CompetitionManager.FriendsTopTen = tmpFriendsTopTen;

        // Sent only after all three lists have been replaced.
        GlobalEventManager.Broadcast(GlobalEvent.COMPETITION_SCORES_UPDATED);
    }

    public static void RequestCompetitionStatus()
    {
        Dictionary<string, string> urlParams = new Dictionary<string, string>();
        urlParams.Add("Operation", "getcompetitionstatus");
        ServerManager.Instance.DoGet(COMPETITION_LINK, urlParams, HandleRequestCompetitionStatus, null);
    }

    private static void HandleRequestCompetitionStatus(SimpleJSON.JSONNode node)
    {
        var mainNode = node["objectToSend"];
        var userCompStatus = mainNode["userCompStatus"].AsBool;
        var competitionStatus = mainNode["competitionStatus"];
        var status = competitionStatus["status"].AsBool;
        // A change in the competition's on/off state clears the joined flag, even if
        // userCompStatus is true. If the state is the same, the nested branches below end up
        // adopting userCompStatus in both mismatch cases: local true with server false gives
        // false, and local false with server true gives true.
        if (CompetitionOn != status)
        {
            //Set Player Joined Status to False
            PlayerManager.Instance.Player.JoinedCompetition = false;
            CompetitionOn = status;
        }
        else
        {
            if (PlayerManager.Instance.Player.JoinedCompetition != userCompStatus)
            {
                if (PlayerManager.Instance.Player.JoinedCompetition == true)
                {
                    //This should never happen, means if user has joined competition in local, server should always agree
                    PlayerManager.Instance.Player.JoinedCompetition = false;
                }
                else {
                    PlayerManager.Instance.Player.JoinedCompetition = userCompStatus;
                }
            }
        }
        // The fee is refreshed on every reply, whichever branch ran.
        CompetitionFee = competitionStatus["fee"].AsDouble;
        GlobalEventManager.Broadcast(GlobalEvent.COMPETITION_STATUS_UPDATED);
    }

    public static void UpdateCompetitionStatus(SimpleJSON.JSONNode competitionStatus)
    {
        // A missing status node counts as the competition being off; CompetitionFee keeps its
        // previous value in that case.
        if (competitionStatus == null)
        {
            CompetitionOn = false;
            return;
        }
        var status = competitionStatus["status"].AsBool;
        CompetitionOn = status;
        CompetitionFee = competitionStatus["fee"].AsDouble;
    }
}
