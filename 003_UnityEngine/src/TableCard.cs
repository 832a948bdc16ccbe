/*
 * Pairs a card copied from a protocol message with the seat number passed in.
 */
using SimpleJSON;

public class TableCard
{
    public Card Card;
    public int Seat;

    public TableCard(com.galbetor.trix.protocol.TableCardMsg tableCardMsg, int seat)
    {
        Card = new Card(tableCardMsg.card);
		this.Seat = seat;
    }
}
