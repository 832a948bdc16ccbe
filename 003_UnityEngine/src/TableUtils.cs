/*
 * Picks the highest blind a player may use for a game from nine fixed table tiers. GetMaxBlind
 * reads the player from PlayerManager and checks tiers from highest to lowest. A tier is chosen
 * only when the player's level and chip count both reach its thresholds. TableProps keeps only the
 * blind from its constructor arguments.
 */
using UnityEngine;

public class TableUtils {

	
	private static TableProps TABLE_1 = new TableProps(1, 1000, 0, 1);
	private static TableProps TABLE_2 = new TableProps(2, 10000, 0, 2);
	private static TableProps TABLE_3 = new TableProps(3, 50000, 0, 3);
	private static TableProps TABLE_4 = new TableProps(4, 100000, 0.01, 4);
	private static TableProps TABLE_5 = new TableProps(5, 500000, 0.02, 5);
	private static TableProps TABLE_6 = new TableProps(6, 1000000, 0.03, 6);
	private static TableProps TABLE_7 = new TableProps(7, 5000000, 0.05, 7);
	private static TableProps TABLE_8 = new TableProps(8, 10000000, 0.08, 8);
	private static TableProps TABLE_9 = new TableProps(9, 50000000, 0.13, 9);
	
	
	public static int GetMaxBlind (int gameId) { 
		
		Player player = PlayerManager.Instance.Player;
		PlayerGameExperience exp = player.GetExperienceItemForGame(gameId);
		
		
		double playerChips = player.ChipCount;
		
		// With no experience record for this game, the result is the table 1 blind of 1000.
		if (exp != null) {
			int playerLevel = exp.PlayingLevel;

			// The first match wins, so level 20 with 600000 chips fails tiers 9 to 6 on level and
			// returns 500000.
			if (playerLevel >= 52 && playerChips >= TABLE_9.GetBlind()) {
				return TABLE_9.GetBlind();
			} else if (playerLevel >= 42 && playerChips >= TABLE_8.GetBlind()) {
				return TABLE_8.GetBlind();
			} else if (playerLevel >= 33 && playerChips >= TABLE_7.GetBlind()) {
				return TABLE_7.GetBlind();
			} else if (playerLevel >= 25 && playerChips >= TABLE_6.GetBlind()) {
				return TABLE_6.GetBlind();
			} else if (playerLevel >= 18 && playerChips >= TABLE_5.GetBlind()) {
				return TABLE_5.GetBlind();
			} else if (playerLevel >= 12 && playerChips >= TABLE_4.GetBlind()) {
				return TABLE_4.GetBlind();
			} else if (playerLevel >= 7 && playerChips >= TABLE_3.GetBlind()) {
				return TABLE_3.GetBlind();
			} else if (playerLevel >= 3 && playerChips >= TABLE_2.GetBlind()) {
				return TABLE_2.GetBlind();
			} 
			
		}
		
		// Also reached when no tier matches, as with level 1 or fewer than 10000 chips.
		return TABLE_1.GetBlind();
		
		
	}
	
	public class TableProps {
		
		private int blind;
		
		public TableProps (int index, int blind, double taxFactor, int expFactor) { 
			this.blind = blind;
		}
		
		public int GetBlind () { 
			return blind;
		}
		
	}
	
}
