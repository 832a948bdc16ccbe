/*
 * Holds one playing card as a suit and a figure, built either from the two values directly or
 * copied from a protocol card message.
 */
using SimpleJSON;

public class Card
{
    public com.galbetor.trix.protocol.Suit Suite;
    public com.galbetor.trix.protocol.Figure Figure;

    public Card(com.galbetor.trix.protocol.Suit Suite, com.galbetor.trix.protocol.Figure Figure)
    {
        this.Suite = Suite;
        this.Figure = Figure;
    }

    public Card(com.galbetor.trix.protocol.CardMsg cardMsg)
    {
        Suite = cardMsg.suite;
        Figure = cardMsg.figure;
    }
}
