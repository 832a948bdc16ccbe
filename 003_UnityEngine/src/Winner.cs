/*
 * Copies a winner's user id, seat and chip count from a protocol winner message.
 */
using SimpleJSON;

public class Winner
{
	public int userId;
	public int seat;
	public long userChips;

	public Winner(com.galbetor.trix.protocol.WinnerMsg winnerMsg)
	{
		userId = winnerMsg.userId;
		seat = winnerMsg.seat;
		userChips = winnerMsg.userChips;
	}
}
