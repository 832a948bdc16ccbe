/*
 * Acts as the client's single game controller, sitting between the socket layer and the rest of
 * the game. User actions such as joining, sitting, bidding, playing a card or chatting are
 * forwarded to the SocketCommunicator. Server messages come back through the public handler
 * methods, which update the shared table state (a four-slot seat list, the pot, the dealer, the
 * game type, the round's lead suit and KPI timing fields) and then announce the change through
 * GlobalEventManager events that the scenes listen to. A maintenance flag is checked against an
 * ignore flag so that a pending maintenance disconnect waits until the player is out of a game.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using com.galbetor.trix.protocol;
 
 
/// <summary>
/// Lazily created singleton; the private constructor means Instance is the only way to reach it.
/// </summary>
public class Brain
{
	private static Brain instance;
	/// <summary>
	/// Created with its own GameObject the first time Brain is built; every outgoing request goes
	/// through it.
	/// </summary>
	private SocketCommunicator comm;
	public Table requestedTable;
	public long tablePot;
	public int tableType;
	public int tableState;
	private string tableId;
	/// <summary>
	/// Always holds four slots indexed by seat number, with null for an empty seat, so any seat
	/// used as an index must be 0 to 3.
	/// </summary>
	private List<Player> players;
 
	private bool currentlySeated;
	private bool dealerShowing;
	private bool gameActuallyStarted;
 
	/// <summary>
	/// Holds DateTime ticks: a start timestamp after a join or a game end, and the waiting time
	/// once GameStarted subtracts it from the current ticks.
	/// </summary>
	private long elapsedTime = -1;
	public int blind = -1;
	public int gameType = -1;
	/// <summary>
	/// Suit index for the chosen trump game, or -1 when there is none; set only through
	/// SetGameType.
	/// </summary>
	public int hokomSuite = -1;
 
	public int dealerSeat = -1;
 
	private string currentGameId = "-1";
	public int currentSuite = -1;
 
	private bool ignoreMaintenance;
	private bool isFirstRound;
	public int experienceGained;
 
	/// <summary>
	/// Raw server maintenance flag; IsInMaintenance also weighs ignoreMaintenance.
	/// </summary>
	private bool inMaintenance;
 
	/// <summary>
	/// -1 means the local player did not win; GameEnded reports "lose" for it.
	/// </summary>
	private long winAmount = -1;
 
	public bool chatEnabled = true;
 
	private Brain() 
	{
		if(comm == null)
		{
			GameObject commObj = new GameObject("SocketCommunicator");
			comm = commObj.AddComponent<SocketCommunicator>();
		}
		players = new List<Player>();
		for (int i = 0; i < 4; i++) 
		{
			players.Add(null);
		}
	}
 
	public static Brain Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new Brain();
			}
			return instance;
		}
	}
 
	public void ConnectToServer(string userToken)
	{
		// Looks up a host first and opens the socket only in the success callback; a failed lookup
		// goes straight to ConnectionFailed.
		ServerConfigurationManager.QueryAvailableHosts(delegate (HostItem hostItem) 
			{
				comm.ConnectToServer(userToken, hostItem.Ip, hostItem.Port);
			}, ConnectionFailed);
	}
 
	public void ConnectionSuccess()
	{
		Debug.Log("Socket server connection open");
		SceneManager.LoadScene (GameConstants.MAIN_SCENE);
	}
 
	public void ConnectionFailed()
	{
		GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "خطأ في الاتصال. الرجاء المحاولة لاحقا");
		GlobalEventManager.Broadcast(GlobalEvent.PLAYER_NOT_LOGGED_IN);
	}
 
	public void ServerDisconnected()
	{
		// The table is left for player communication only when the playing scene is active; in
		// every case the local player is replaced with a fresh Player and the loading scene is
		// shown.
		if(SceneManager.GetActiveScene().buildIndex == GameConstants.PLAYING_SCENE)
		{
			PlayerCommunicationManager.UserLeftTable();
		}
		PlayerManager.Instance.Player = new Player();
		SceneManager.LoadScene (GameConstants.LOADING_SCENE);
	}
 
	public void Disconnect()
	{
		comm.Disconnect();
	}
 
	public void PlayerKickedOutOfTable()
	{
		PlayerCommunicationManager.UserLeftTable();
		SceneManager.LoadScene(GameConstants.MAIN_SCENE);
	}
 
	public void QueryTables(Blinds blind, TableType tableType, QueryTableType queryType)
	{
		comm.QueryTables(blind, tableType, queryType);
	}
 
	public void HandleGeneralError(string message)
	{
		GlobalEventManager.Broadcast(GlobalEvent.HIDE_LOADING);
		GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, message);
	}
 
	public void HandleQueryTables(List<Table> tables)
	{
		GlobalEventManager.Broadcast<List<Table>>(GlobalEvent.AVAILABLE_TABLES, tables);
	}
 
	public void PlayNow()
	{
		GlobalEventManager.Broadcast(GlobalEvent.SHOW_LOADING);
		comm.PlayNow((TableType)PlayerManager.Instance.Player.LatestGamePlayed);
	}
 
	public void JoinTable(string tableId)
	{
		GlobalEventManager.Broadcast(GlobalEvent.SHOW_LOADING);
		comm.JoinTableFromId(tableId);
	}
 
	public void PlayerHasJoinedTable(Table table)
	{
		requestedTable = table;
 
		// Starts the waiting timer that GameStarted later turns into a duration.
		elapsedTime = DateTime.Now.Ticks;
 
		blind = (int)table.Blind;
		tablePot = table.PotAmount;
		tableType = (int)table.TableType;
		tableState = (int)table.TableState;
		tableId = table.Id;
 
		// Clears all four seats before refilling them, so players from a previous table do not
		// remain.
		for (int i = 0; i < 4; i++) 
		{
			players[i] = null;
		}
		foreach (Player player in table.Players) 
		{
			players[player.Seat] = player;
		}
		// A table with no game in progress has a null GameType, which clears the trump suit
		// through -1.
		if(table.GameType != null)
		{
			SetGameType((int)table.GameType);
		}
		else
		{
			SetGameType(-1);
		}
		PlayerCommunicationManager.UserJoinedTable(tableId);
		SceneManager.LoadScene(GameConstants.PLAYING_SCENE);
	}
 
	/// <summary>
	/// Maps a game type to the trump suit index: HOKOMH to 3, HOKOMC to 1, HOKOMD to 0, HOKOMS to
	/// 2. Any negative or other value gives -1.
	/// </summary>
	private void SetGameType(int gameType)
	{
		this.gameType = gameType;
		if(gameType < 0)
		{
			hokomSuite = -1;
		}
		else
		{
			switch ((GameType)this.gameType) 
			{
			case GameType.HOKOMH:
				hokomSuite = 3;
				break;
 
			case GameType.HOKOMC:
				hokomSuite = 1;
				break;
 
			case GameType.HOKOMD:
				hokomSuite = 0;
				break;
 
			case GameType.HOKOMS:
				hokomSuite = 2;
				break;
 
			default:
				hokomSuite = -1;
				break;
 
			}
		}
	}
 
	public void SitdownFailed(SitdownFailType error)
	{
		switch (error) 
		{
		case SitdownFailType.NOT_ENOUGH_EXPERIENCE:
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "ليس لديك خبرة كافية");
			break;
		case SitdownFailType.TABLE_FULL:
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "الطاولة ممتلئة");
			break;
		case SitdownFailType.NOT_ENOUGH_CHIPS:
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "ليس لديك ذراهم كافية");
			break;
		case SitdownFailType.SEAT_TAKEN:
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "المقعد محجوز");
			break;
		default:
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "خطأ عند الجلوس");
			break;
		}
	}
 
	public void PlayerSatDown(Player player)
	{
		// A sit by the local player marks them as seated, which enables KPI logging in GameStarted
		// and GameEnded.
		if(PlayerManager.Instance.Player.UserId == player.UserId)
		{
			currentlySeated = true;
			PlayerCommunicationManager.UserJoinedTable(tableId);
		}
 
		// A negative seat leaves the seat list unchanged, but the sit event is still broadcast.
		if (player.Seat > -1) 
		{
			// If the dealer left mid-game, whoever takes that seat takes over the dealer marker.
			if (player.Seat == dealerSeat && dealerShowing) 
			{
				player.Dealer = true;
			}
			players [player.Seat] = player;
		}
 
		GlobalEventManager.Broadcast<Player>(GlobalEvent.PLAYER_SAT_DOWN, player);
	}
 
	public void PlayerLeftTable(int seat, LeaveTableReasons reason)
	{
		Player me = PlayerManager.Instance.Player;
		// Bookkeeping for the local player leaving their own seat: running out of chips is logged
		// as its own KPI, while any other leave after a game started is logged as a "left" round
		// end.
		if(me.Seat == seat)
		{
			if(reason == LeaveTableReasons.NOT_ENOUGH_CHIPS_REMAINING)
			{
				Dictionary<string, object> props = new Dictionary<string, object>();
				props.Add("tableId", tableId);
				props.Add("blind", blind);
				KPIManager.LogEvent(KPIManager.NO_MORE_CHIPS, props);
				GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "لا يوجد لديك الكفاية من الذراهم");
			}
			else if(gameActuallyStarted)
			{
				Dictionary<string, object> props = new Dictionary<string, object>();
				props.Add("tableType", tableType);
				props.Add("gameType", gameType);
				props.Add("tableId", tableId);
				props.Add("blind", blind);
				props.Add("elapsedTime", elapsedTime);
				props.Add("gameId", currentGameId);
				props.Add("status", "left");
				props.Add("chips", PlayerManager.Instance.Player.ChipCount);
				props.Add("playerBid", PlayerManager.Instance.Player.TotalBetAmount);
				KPIManager.LogEvent(KPIManager.ROUND_END, props);
			}
 
			me.TableChips = 0;
			currentlySeated = false;
			elapsedTime = -1;
			currentGameId = "-1";
			// Clearing the ignore flag can disconnect right away if maintenance was announced
			// during the game.
			SetIgnoreMaintenance(false);
		}
 
		Player player = players[seat];
		if(player != null)
		{
			GlobalEventManager.Broadcast<int>(GlobalEvent.TURN_ENDED, seat);
 
			// Remembers that the dealer seat emptied, so that PlayerSatDown can give the marker to
			// the next occupant.
			if(dealerSeat == player.Seat && player.Dealer)
			{
				dealerShowing = true;
			}
 
			players[seat] = null;
 
			if(player.UserId == me.UserId)
			{
				me.Seat = -1;
			}
			GlobalEventManager.Broadcast<int, int>(GlobalEvent.PLAYER_LEFT_TABLE, seat, player.UserId);
		}
	}
 
	public void CollectedBlinds(int userSeat, long userChips, int blind)
	{
		// Once blinds are collected a game is under way, so a maintenance flag arriving now no
		// longer disconnects until the game ends or the player leaves.
		SetIgnoreMaintenance(true);
 
		Player player = players[userSeat];
		if(player != null)
		{
			// Total chips come from the server; table chips drop by the blind. For example, 500
			// table chips with a blind of 20 leaves 480.
			player.SetChips(userChips);
			player.TableChips -= blind;
 
			if (PlayerManager.Instance.Player.UserId == player.UserId) 
			{
				player.GamesPlayed += 1;
				// For the local player, the bet total restarts at the blind for the new game.
				player.TotalBetAmount = blind;
			}
		}
		// The pot grows even when the seat is empty locally.
		tablePot += blind;
		GlobalEventManager.Broadcast<int, int>(GlobalEvent.COLLECTED_BLIND, userSeat, blind);
	}
 
	public void ReceivedUserCards(List<Card> cards, int round)
	{
		GlobalEventManager.Broadcast<List<Card>, int>(GlobalEvent.CARDS_DEALT, cards, round);
	}
 
	public void GamblingTurnStartedForPlayer(int id, int seat, TableBidMsg tableBid)
	{
		Player player = players[seat];
		if(player == null)
		{
			return;
		}
 
		// TURN_STARTED carries whether this is the local user, matched by UserId. The
		// gambling-turn event only fires when the seat equals the local player's seat.
		bool isMe = player.UserId == PlayerManager.Instance.Player.UserId;
		GlobalEventManager.Broadcast<int, bool>(GlobalEvent.TURN_STARTED, seat, isMe);
 
		if(player.Seat == PlayerManager.Instance.Player.Seat)
		{
			GlobalEventManager.Broadcast(GlobalEvent.PLAYER_GAMBLING_TURN_STARTED);
		}
	}
 
	public void GamblingTurnEndedForPlayer(int id, int seat)
	{
		Player player = players[seat];
		if(player == null)
		{
			return;
		}
		GlobalEventManager.Broadcast<int>(GlobalEvent.TURN_ENDED, seat);
	}
 
	public void GamblingRoundStarted()
	{
		GlobalEventManager.Broadcast(GlobalEvent.GAMBLING_ROUND_STARTED);
	}
 
	public void GamblingRoundEnded()
	{
		GlobalEventManager.Broadcast(GlobalEvent.GAMBLING_ROUND_ENDED);
	}
 
	public void TurnStartedForPlayer(int id, int seat, CardMsg card)
	{
		Player player = players[seat];
		if(player == null)
		{
			return;
		}
 
		bool isMe = player.UserId == PlayerManager.Instance.Player.UserId;
		GlobalEventManager.Broadcast<int, bool>(GlobalEvent.TURN_STARTED, seat, isMe);
 
		if(player.Seat == PlayerManager.Instance.Player.Seat)
		{
			GlobalEventManager.Broadcast(GlobalEvent.PLAYING_TURN_STARTED);
		}
	}
 
	public void TurnEndedForPlayer(int id, int seat)
	{
		Player player = players[seat];
		if(player == null)
		{
			return;
		}
 
		GlobalEventManager.Broadcast<int>(GlobalEvent.TURN_ENDED, seat);
		if(player.Seat == PlayerManager.Instance.Player.Seat)
		{
			GlobalEventManager.Broadcast(GlobalEvent.PLAYING_TURN_ENDED);
		}
	}
 
	public void PlayerPlayedCard(int id, int seat, Card card)
	{
		// Only the first non-null card after RoundStarted sets the lead suit; later cards in the
		// same round do not change it.
		if(card != null && currentSuite == -1)
		{
			currentSuite = (int)card.Suite;
		}
		GlobalEventManager.Broadcast<int, Card>(GlobalEvent.PLAYER_PLAYED_CARD, seat, card);
	}
 
	public void GameEnded()
	{
		// Logged only for a seated player. Status is "win" if WinnersArrived set winAmount for the
		// local seat. The elapsedTime sent is the waiting time computed at GameStarted, not the
		// game's length.
		if(currentlySeated)
		{
			Dictionary<string, object> props = new Dictionary<string, object>();
			props.Add("tableType", tableType);
			props.Add("gameType", gameType);
			props.Add("tableId", tableId);
			props.Add("blind", blind);
			props.Add("elapsedTime", elapsedTime);
			props.Add("gameId", currentGameId);
			props.Add("status", winAmount == -1 ? "lose" : "win");
			props.Add("winAmount", winAmount);
			props.Add("chips", PlayerManager.Instance.Player.ChipCount);
			props.Add("playerBid", PlayerManager.Instance.Player.TotalBetAmount);
			KPIManager.LogEvent(KPIManager.ROUND_END, props);
		}
 
		// Restarts the timer, so the next GameStarted measures the gap between games.
		elapsedTime = DateTime.Now.Ticks;
 
		for (int i = 0; i < players.Count; i++) 
		{
			Player player = players[i];
			if(player != null)
			{
				player.Dealer = false;
			}
		}
 
		dealerSeat = -1;
		dealerShowing = false;
		isFirstRound = false;
		tablePot = 0;
		gameActuallyStarted = false;
		winAmount = -1;
		currentGameId = "-1";
		experienceGained = 0;
 
		// Listeners still see the type of the game that ended.
		GlobalEventManager.Broadcast(GlobalEvent.GAME_ENDED);
		SetGameType(-1);
 
		SetIgnoreMaintenance(false);
	}
 
	public void RoundStarted()
	{
		// Resets the lead suit so that PlayerPlayedCard records the first card of this round.
		currentSuite = -1;
		GlobalEventManager.Broadcast<bool>(GlobalEvent.ROUND_STARTED, isFirstRound);
		// The flag is true only for the round right after GameStarted, so listeners get true once
		// per game.
		if(isFirstRound)
		{
			isFirstRound = false;
		}
	}
 
	public void RoundEnded(int collectorSeat, List<int> scores)
	{
		GlobalEventManager.Broadcast<int, List<int>>(GlobalEvent.ROUND_ENDED, collectorSeat, scores);
	}
 
	public void TableOpened()
	{
		GlobalEventManager.Broadcast(GlobalEvent.TABLE_OPENED);
		experienceGained = 0;
	}
 
	public void TableClosed()
	{
		Debug.Log("Table just closed");
	}
 
	public void GameStarted(int dealerSeat, string gameId)
	{
		isFirstRound = true;
		Player player = players[dealerSeat];
		if(player != null)
		{
			player.Dealer = true;
		}
 
		currentGameId = gameId;
		this.dealerSeat = dealerSeat;
		// Converts the join or game-end timestamp into a waiting time. For example, a start 30
		// seconds after the timestamp gives 300,000,000 ticks, since one tick is 100 ns.
		elapsedTime = DateTime.Now.Ticks - elapsedTime;
		if(currentlySeated)
		{
			Dictionary<string, object> props = new Dictionary<string, object>();
			props.Add("tableType", tableType);
			props.Add("tableId", tableId);
			props.Add("blind", blind);
			props.Add("elapsedTime", elapsedTime);
			props.Add("gameId", currentGameId);
			props.Add("chips", PlayerManager.Instance.Player.ChipCount);
			KPIManager.LogEvent(KPIManager.ROUND_START, props);
			// A seated player is reported as at the table again at each game start.
			PlayerCommunicationManager.UserJoinedTable(tableId);
		}
		winAmount = -1;
		gameActuallyStarted = true;
		GlobalEventManager.Broadcast<int>(GlobalEvent.GAME_STARTED, dealerSeat);
	}
 
	public void GameTypeSelected(GameType gameType)
	{
		SetGameType((int)gameType);
		GlobalEventManager.Broadcast<int>(GlobalEvent.GAME_TYPE_SELECTED, this.gameType);
	}
 
	public void PlayerPlacedBid(int seat, BidType bidType, long amount, long total)
	{
		// Positive amounts are added to the pot before the seat check, so the pot stays right even
		// if the seat is empty locally.
		if(amount>0)
		{
			tablePot += amount;
		}
 
		Player player = players[seat];
		if(player == null)
		{
			return;
		}
		// A fold marks the player and moves no chips; any other bid takes the amount from both
		// total and table chips.
		if(bidType == BidType.FOLD)
		{
			player.DidFold = true;
		}
		else
		{
			player.SetChips(player.ChipCount - amount);
			player.TableChips -= amount;
		}
 
		// Listeners read this list by position: seat, bid type, amount, total.
		List<object> bidInfo = new List<object>();
		bidInfo.Add(seat);
		bidInfo.Add(bidType);
		bidInfo.Add(amount);
		bidInfo.Add(total);
 
		GlobalEventManager.Broadcast<List<object>>(GlobalEvent.PLAYER_PLACED_BID, bidInfo);
	}
 
	public void StartPlaying(long taxAmount)
	{
		// The pot is net of tax. For example, a pot of 1000 with a tax of 50 becomes 950.
		tablePot -= taxAmount;
		GlobalEventManager.Broadcast(GlobalEvent.START_PLAYING);
	}
 
	public void StartDoubling()
	{
		bool didUserStart = false;
		// A seat of -1 means the local user is not seated, so no turn is started and listeners get
		// false.
		if(PlayerManager.Instance.Player.Seat != -1)
		{
			GlobalEventManager.Broadcast<int, bool>(GlobalEvent.TURN_STARTED, PlayerManager.Instance.Player.Seat, true);
			didUserStart = true;
		}
		GlobalEventManager.Broadcast<bool>(GlobalEvent.START_DOUBLING, didUserStart);
	}
 
	public void EndDoubling()
	{
		bool didUserStart = false;
		if(PlayerManager.Instance.Player.Seat != -1)
		{
			GlobalEventManager.Broadcast<int>(GlobalEvent.TURN_ENDED, PlayerManager.Instance.Player.Seat);
			didUserStart = true;
		}
		GlobalEventManager.Broadcast<bool>(GlobalEvent.END_DOUBLING, didUserStart);
	}
 
	public void PlayerDoubledCard(int seat, Card card)
	{
		GlobalEventManager.Broadcast<int, Card>(GlobalEvent.PLAYER_DOUBLED_CARD, seat, card);
	}
 
	public void PrepareForNewGame()
	{
		GlobalEventManager.Broadcast(GlobalEvent.PREPARE_FOR_NEW_GAME);
	}
 
	/// <summary>
	/// Copies each winner's total and table chips onto the seated player. A win at the local seat
	/// is kept for the KPI logged in GameEnded.
	/// </summary>
	public void WinnersArrived(List<FinalWins> winners)
	{
		for (int i = 0; i < winners.Count; i++) 
		{
			FinalWins win = winners[i];
			WinnerMsg userWin = win.winner;
			Player player = players[userWin.seat];
			if(player != null)
			{
				player.SetChips(userWin.userChips);
				player.TableChips = userWin.tableChips;
				if(userWin.seat == PlayerManager.Instance.Player.Seat)
				{
					winAmount = win.amount;
				}
			}
		}
		GlobalEventManager.Broadcast<List<FinalWins>>(GlobalEvent.FINAL_WINNERS_ARRIVED, winners);
	}
 
	public void ReceivedChatMessage(string aMsg, int fromSeat)
	{
		if(chatEnabled)
		{
			// fromSeat must be 0 to 3, since it indexes the four-slot seat list.
			if(players[fromSeat] != null)
			{
				GlobalEventManager.Broadcast<int, string>(GlobalEvent.CHAT_MESSAGE_RECEIVED, fromSeat, aMsg);
			}
			else
			{
				// The seat is empty here, so there is no name to put before the line.
				GlobalEventManager.Broadcast<string>(GlobalEvent.A_CHAT_MESSAGE_RECIEVED, aMsg);	
			}
		}
	}
 
	public void SendChatMessage(string chatMsg)
	{
		comm.SendChatMessage(chatMsg);
	}
 
	public void ReceivedChatMessageWithName(string aMsg, string playerName)
	{
		if (chatEnabled)
		{
			GlobalEventManager.Broadcast<string>(GlobalEvent.A_CHAT_MESSAGE_RECIEVED, playerName + " : " + aMsg);
		}
	}
 
	public void LeaveTable()
	{
		// The leave request goes out before the scene changes, and maintenance is rechecked last,
		// so a pending maintenance now disconnects.
		GlobalEventManager.Broadcast(GlobalEvent.STOP_REPEATING_SOUND);
		comm.LeaveTable();
		PlayerCommunicationManager.UserLeftTable();
		SceneManager.LoadScene(GameConstants.MAIN_SCENE);
		SetIgnoreMaintenance(false);
	}
 
	public void PlayerWantsToPlayCard(GameCard card)
	{
		comm.PlayerWantToPlayCard(card);
	}
 
	public void PlayerWantToDoubleCard(GameCard card)
	{
		comm.PlayerWantToDoubleCard(card);
	}
 
	public void PlayerWantsToBid(BidType bidType, long amount)
	{
		comm.PlayerWantsToBid(bidType, amount);
	}
 
	public void PlayerWantToSit(int seat)
	{
		comm.PlayerWantToSit(seat);
	}
 
	/// <summary>
	/// Returns the live list, not a copy, so callers see and share every seat change.
	/// </summary>
	public List<Player> GetPlayers()
	{
		return players;
	}
 
	public void PlayerGainedExperience(int points, int expFactor)
	{
		// Points are scaled by the factor, for example 5 points times 3 gives 15. The result is
		// added both to this session's total and to the experience entry for the latest game type,
		// which is created if it does not exist yet.
		int pointsGained = points * expFactor;
		experienceGained += pointsGained;
		PlayerGameExperience item = PlayerManager.Instance.Player.GetExperienceItemForLatestGame();
		if(item != null)
		{
			item.Experience += pointsGained;
		}
		else
		{
			item = new PlayerGameExperience(PlayerManager.Instance.Player.LatestGamePlayed, pointsGained);
			PlayerManager.Instance.Player.AddExperienceItem(item);
		}
		GlobalEventManager.Broadcast(GlobalEvent.PLAYER_EXPERIENCE_CHANGED);
	}
 
	public void PlayerSteppedALevel(UserSteppedALevel levelUpMsg)
	{
		// Logs the new level, asks the server for fresh experience data and adds one game gift
		// locally before telling the UI.
		Dictionary<string, object> props = new Dictionary<string, object>();
		props.Add("level", levelUpMsg.newLevel);
		KPIManager.LogEvent(KPIManager.LEVEL_UP, props);
		ExperienceManager.QueryUserExperience();
		ExperienceManager.GameGiftsCount = ExperienceManager.GameGiftsCount + 1;
		GlobalEventManager.Broadcast(GlobalEvent.GAME_GIFTS_COUNTER_UPDATED);
	}
 
	/// <summary>
	/// Setting the flag disconnects at once unless a game in progress has set ignoreMaintenance.
	/// </summary>
	public void SetMaintenance(bool value)
	{
		inMaintenance = value;
		if(IsInMaintenance())
		{
			Disconnect();
		}
	}
 
	public bool IsInMaintenance()
	{
		// True only when maintenance is flagged and not being ignored.
		return !ignoreMaintenance && inMaintenance;
	}
 
	/// <summary>
	/// Both this setter and SetMaintenance recheck the combined state, so whichever changes last
	/// decides the disconnect.
	/// </summary>
	private void SetIgnoreMaintenance(bool value)
	{
		ignoreMaintenance = value;
		if(IsInMaintenance())
		{
			Disconnect();
		}
	}
}
