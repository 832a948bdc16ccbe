/*
 * Holds one player's profile, currency and seat state on the client. A player built from a
 * protocol message copies its identity fields, then FillData copies the per-table values. When the
 * user id is non-negative, the store manager is asked for that player's purchased items, and its
 * callback fills PurchasedStoreItems. The chip and diamond setters broadcast change events,
 * experience entries are kept per game id, and the purchased-item helpers read or toggle the InUse
 * flags.
 */
using System.Collections.Generic;
using System;
using com.galbetor.trix.protocol;

public class Player
{
    public int UserId;
    public string PlayerName;
    public double ChipCount;
    public bool NewUser;
    public bool NewUserSession;
    /// <summary>
    /// Game id looked up by GetExperienceItemForLatestGame; it starts at 1.
    /// </summary>
    public int LatestGamePlayed = 1;
    public string FirstName;
    public long FbId;
    public int GamesPlayed;
    public int GamesWon;
    public double BiggestWin;
    public string CountryCode;
    public long LastLogin;
    public int CompetitionScore = -1;
    public bool JoinedCompetition;
    public int Diamonds;
    public Dictionary<int, PlayerGameExperience> PlayerGameExperiences;
    public DailyBonus Bonus;
    public int ConsecutiveLoginDays;
    /// <summary>
    /// Null until a store manager callback assigns it, either after the purchased-items request or
    /// after a purchase.
    /// </summary>
    public List<PurchasedStoreItem> PurchasedStoreItems;
    public Dictionary<TableType, List<int>> OpenedTerritories;
    public bool SentFeedback;
	public bool DidFold;
	public bool Dealer;
	/// <summary>
	/// Starts at -1; FillData replaces it with the seat from the message.
	/// </summary>
	public int Seat = -1;
	public int NumCards;
	public long TableChips;
	public double TotalBetAmount;
    public string ImageUrl;

    public Player()
    {
        PlayerGameExperiences = new Dictionary<int, PlayerGameExperience>();
        OpenedTerritories = new Dictionary<TableType, List<int>>();
    }

    public Player(PlayerMsg msg) : this()
    {
        UserId = msg.userId;
        PlayerName = msg.playerName;
        // The first name is the text before the first space; a name with no space gives the whole
        // name.
        FirstName = PlayerName.Split(' ')[0];
        FbId = msg.fbID;

		FillData(msg);

        // Only non-negative user ids trigger the purchased-items request, and that request's
        // callback sets the list, not this constructor.
        if(UserId > -1)
        {
            StoreManager.RequestPlayerPurchasedStoreItems(this);
        }
    }

    /// <summary>
    /// Keyed by the entry's game id, so a second entry for the same game replaces the first.
    /// </summary>
    public void AddExperienceItem(PlayerGameExperience experienceItem)
    {
        PlayerGameExperiences[experienceItem.GameId] = experienceItem;
    }

    /// <summary>
    /// Copies the values that change during play. Table calls this on the local player so the same
    /// Player object is refreshed rather than replaced.
    /// </summary>
    public void FillData(PlayerMsg msg)
    {
        ChipCount = msg.chipCount;

		Seat = msg.seat;
		DidFold = msg.didFold;
		NumCards = msg.numCards;
		TableChips = msg.tableChips;
        ImageUrl = msg.imageUrl;
    }

    public void SetChips(double chips)
    {
        ChipCount = chips;

        // The value is assigned before the broadcast, so listeners read the new count from this
        // object.
        GlobalEventManager.Broadcast(GlobalEvent.PLAYER_CHIPS_COUNT_CHANGED);
    }

    public void SetDiamonds(int diamonds)
    {
        Diamonds = diamonds;

        GlobalEventManager.Broadcast(GlobalEvent.PLAYER_DIAMONDS_COUNT_CHANGED);
    }

    /// <summary>
    /// Returns null when there is no entry for LatestGamePlayed.
    /// </summary>
    public PlayerGameExperience GetExperienceItemForLatestGame()
    {
        if (PlayerGameExperiences.ContainsKey(LatestGamePlayed))
        {
            return PlayerGameExperiences[LatestGamePlayed];
        }

        return null;
    }

    public PlayerGameExperience GetExperienceItemForGame(int gameId)
    {
        if (PlayerGameExperiences.ContainsKey(gameId))
        {
            return PlayerGameExperiences[gameId];
        }

        return null;
    }
	
	/// <summary>
	/// Among items of the given type, marks only the one whose ItemId matches as in use and clears
	/// the rest; items of other types are untouched. Example: with CARD items 5 and 7 and RING item
	/// 9, calling with (7, "CARD") sets 7 in use, clears 5 and leaves 9 as it was.
	/// </summary>
	public void ResetAllInUserPurchasedItems(int itemInUse, string itemType)
	{
		foreach(PurchasedStoreItem purchasedItem in PurchasedStoreItems)
		{
			if(purchasedItem.Type == itemType)
			{
				if(purchasedItem.ItemId == itemInUse)
				{
					purchasedItem.InUse = true;
				}
				else
				{
					purchasedItem.InUse = false;
				}
			}
		}
	}
	
	public string GetFormattedChipsCount()
	{
		return NumberUtils.FormatNumber(ChipCount);
	}
	
	public string GetFormattedDiamondsCount()
	{
		return NumberUtils.FormatNumber(Diamonds);
	}
	
	public override string ToString()
	{
		return "[Player " + PlayerName + " Chips: " + ChipCount + " LL: " + LastLogin + "]";
	}

    /// <summary>
    /// Builds a string-keyed map of profile values. gamesLost is derived, so 10 played and 4 won
    /// gives 6, and FbId is sent as a string.
    /// </summary>
    public Dictionary<string, object> GetUserData()
    {
        Dictionary<string, object> userData = new Dictionary<string, object>();

        userData["firstName"] = FirstName;
        userData["playerName"] = PlayerName;
        userData["fbID"] = FbId.ToString();
        userData["isNew"] = NewUser;
        userData["chips"] = ChipCount;
        userData["diamonds"] = Diamonds;
        userData["gamesPlayed"] = GamesPlayed;
        userData["gamesWon"] = GamesWon;
        userData["gamesLost"] = GamesPlayed - GamesWon;
        userData["biggestWin"] = BiggestWin;
        userData["latestGamePlayed"] = LatestGamePlayed;

        return userData; 
    }

    /// <summary>
    /// Returns the ItemId of the first in-use item of the type, or -1 when none is in use or the
    /// list is not loaded.
    /// </summary>
    public int GetStoreItemInUse(string itemType)
    {
        if(PurchasedStoreItems != null)
        {
            foreach(PurchasedStoreItem purchasedItem in PurchasedStoreItems)
            {
                if(purchasedItem.InUse && purchasedItem.Type == itemType)
                {
                    return purchasedItem.ItemId;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Like GetStoreItemInUse, this and IsItemPurchased find nothing while the list is not loaded.
    /// </summary>
    public bool IsItemIsInstalled(int storeItemId)
    {
        if (PurchasedStoreItems == null) return false;
        foreach (PurchasedStoreItem purchasedItem in PurchasedStoreItems)
        {
            if (purchasedItem.ItemId == storeItemId && purchasedItem.InUse)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Checks ownership without regard to InUse: any purchased entry with this item id counts.
    /// </summary>
    public bool IsItemPurchased(int storeItemId)
    {
        if (PurchasedStoreItems == null) return false;
        foreach (PurchasedStoreItem purchasedItem in PurchasedStoreItems)
        {
            if (purchasedItem.ItemId == storeItemId)
            {
                return true;
            }
        }

        return false;
    }
}
