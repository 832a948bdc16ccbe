/*
 * Builds a client-side table from a table message. The summary fields are always copied; the card
 * lists and players are built only when detailedTable is true, and otherwise those lists stay
 * null. The local player is reused and refreshed through FillData, while other players are created
 * anew, and each of them requests its own purchased items.
 */
using System.Collections.Generic;
using com.galbetor.trix.protocol;

public class Table
{
	public string Id;
	public Blinds Blind;
	public TableType TableType;
	public bool Closed;
	public long PotAmount;
	public GameType? GameType;
	public int NumPlayers;
	public List<TableCard> AlreadyPlayedCards;
	public List<Player> Players;
	public List<TableCard> TableCards;
	public List<TableCard> DoubledCards;
	public TableState TableState;
	public bool VIPTable;
	
	public Table(TableMsg tableMsg, bool detailedTable)
	{
		Id = tableMsg.Id;
		TableState = tableMsg.tableState; 
		Blind = (Blinds) tableMsg.blind; 
		TableType = tableMsg.tableType;
        Closed = tableMsg.isClosed;
		PotAmount = tableMsg.potAmount;
		GameType = tableMsg.gameType;
		NumPlayers = tableMsg.numPlayers; 
		VIPTable = tableMsg.isVIP;

		if(detailedTable)
		{
			AlreadyPlayedCards = new List<TableCard>();
			
			foreach(TableCardMsg card in tableMsg.cards)
			{
				AlreadyPlayedCards.Add(new TableCard(card, card.seat));
			}
			
			Players = new List<Player>();
			
			foreach(PlayerMsg player in tableMsg.player)
			{
				Player playerToAdd;
				
				// Matching by user id keeps a single shared Player object for the local user, so
				// its chips and items stay the same everywhere that object is used.
				if(player.userId == PlayerManager.Instance.Player.UserId) 
				{
					playerToAdd = PlayerManager.Instance.Player;
					playerToAdd.FillData(player);
				}
				else
				{
					playerToAdd = new Player(player);
				}
				
				Players.Add(playerToAdd);
			}
			
			TableCards = new List<TableCard>();
		
			foreach(TableCardMsg card in tableMsg.cards)
			{
				TableCards.Add(new TableCard(card, card.seat));
			}
			
			DoubledCards = new List<TableCard>();
			
			foreach(TableCardMsg card in tableMsg.doubledCards)
			{
				DoubledCards.Add(new TableCard(card, card.seat));
			}
		}
    }
}
