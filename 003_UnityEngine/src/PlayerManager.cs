/*
 * Holds the single local Player and fills it from the server's login JSON. FillDataFromJson copies
 * the "user" object into Player field by field. It then passes gift and experience data to
 * ExperienceManager, and hands the two opened-territory arrays to
 * CreateUserAlreadyOpenedTerritories, once per table type.
 */
using System;
using System.Collections.Generic;

using SimpleJSON;

using com.galbetor.trix.protocol;

public class PlayerManager
{
	private static PlayerManager instance;

	public Player Player;

	public PlayerManager ()
	{
		Player = new Player();	
	}

	/// <summary>
	/// Created on first access and then reused, so every caller shares the same Player.
	/// </summary>
	public static PlayerManager Instance 
	{
		get {
			if (instance == null) {
				instance = new PlayerManager();
			}
			return instance;
		}
	}

	public void FillDataFromJson(JSONNode data) {
		JSONNode userJsonNode = data["user"];

		Player.UserId = userJsonNode["id"].AsInt;
		Player.PlayerName = userJsonNode["name"];
		// Keeps the first space-separated word, so "Alpha Beta" gives "Alpha"; a name without
		// spaces is kept whole.
		Player.FirstName = Player.PlayerName.Split(' ')[0];
		Player.ChipCount = userJsonNode["chips"].AsDouble;
		// long.Parse throws if fbUidStr is not an integer string, and every field after this line
		// is then left unset.
		Player.FbId = long.Parse(userJsonNode["fbUidStr"]);

		// When this check fails, the earlier LatestGamePlayed value stays as it was.
		if (userJsonNode["latestGamePlayed"] != null) {
			Player.LatestGamePlayed = userJsonNode["latestGamePlayed"].AsInt;
		}

		Player.LastLogin = (long) userJsonNode["lastLogin"].AsDouble;
		Player.NewUserSession = userJsonNode["newUser"].AsBool;
		Player.NewUser = Player.NewUserSession;
		Player.GamesPlayed = userJsonNode["gamesPlayed"].AsInt;
		Player.GamesWon = userJsonNode["gamesWon"].AsInt;
		Player.BiggestWin = userJsonNode["biggestWin"].AsDouble;
		Player.Diamonds = userJsonNode["diamonds"].AsInt;
		Player.CountryCode =  userJsonNode["countryCode"];
		Player.JoinedCompetition = userJsonNode["joinedCompetition"].AsBool;
		Player.CompetitionScore = userJsonNode["competitionScore"].AsInt;

		if (userJsonNode["bonus"] != null) {
			Player.Bonus = new DailyBonus(userJsonNode["bonus"]);	
		}
		Player.ConsecutiveLoginDays = userJsonNode["consecutiveLoginDays"].AsInt;
		ExperienceManager.GameGiftsCount = data ["playerGameGiftsCount"].AsInt;
		ExperienceManager.CreateExperienceFromJSONObject (data["playerExperiences"].AsArray);
		CreateUserAlreadyOpenedTerritories(data["userOpenedTerritories"].AsArray, TableType.COMPLEX);
		CreateUserAlreadyOpenedTerritories(data["balootUserOpenedTerritories"].AsArray, TableType.BALOOT);
		Player.SentFeedback = data["alreadySentFeedback"].AsBool;
	}

	public void CreateUserAlreadyOpenedTerritories(JSONArray jsonResponse, TableType type) {
		
		if (jsonResponse == null) {
			return;
		}

		// Replaces any earlier list for this type; a null array returns above and keeps the old
		// list.
		Player.OpenedTerritories[type] = new List<int>();

		for (int i=0 ; i<jsonResponse.Count ; ++i) {
			// Server ids are 1-based and stored 0-based, so territoryId 3 becomes 2.
			Player.OpenedTerritories[type].Add(jsonResponse[i]["territoryId"].AsInt - 1);
		}
	}
}
