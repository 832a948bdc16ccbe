/*
 * Checks the protobuf wire format of the game's messages through the serializer the client uses.
 * One test frames a full table message with its length prefix, reads it back field by field and
 * re-frames it to identical bytes. Another writes each enum alone and inside its message and
 * compares the exact bytes. A third checks that default-valued fields write nothing and read back
 * as the default. The small helpers share one static serializer and pass bytes through memory
 * streams only.
 */
using System;
using System.IO;
using System.Linq;
using com.galbetor.trix.protocol;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// One serializer model shared by every test, so all of them exercise the same type mapping.
    /// </summary>
    static readonly CCProtocolSerializer Model = new CCProtocolSerializer();

    /// <summary>
    /// Reads a Base128 varint length and then that many bytes as a Container. The round trip at the
    /// end of the first test shows it accepts exactly what SocketPeer.Frame writes.
    /// </summary>
    static Container Unframe(byte[] bytes)
    {
        Container message = new Container();
        return Model.DeserializeWithLengthPrefix(new MemoryStream(bytes), message, message.GetType(), PrefixStyle.Base128, 0) as Container;
    }

    /// <summary>
    /// Writes the value with no length prefix, so the bytes are the bare message. An enum written
    /// alone appears as field 1 of a wrapper: key (1 &lt;&lt; 3) | 0 = 0x08, then the value.
    /// </summary>
    static byte[] Bytes(object value)
    {
        var ms = new MemoryStream();
        Model.Serialize(ms, value);
        return ms.ToArray();
    }

    /// <summary>
    /// The reverse of Bytes for type T, starting from no existing instance.
    /// </summary>
    static T Back<T>(byte[] bytes) => (T)Model.Deserialize(new MemoryStream(bytes), null, typeof(T));

    static TableCardMsg Card(Suit suit, Figure figure, int seat) =>
        new TableCardMsg { card = new CardMsg { suite = suit, figure = figure }, seat = seat };

    [Fact]
    public void JoinedTableInContainerRoundTripsLengthPrefixed()
    {
        // potAmount is above int's range, which checks that the field carries a full 64-bit value.
        // The same goes for fbID below.
        var table = new TableMsg { Id = "t-17", blind = 10000, tableType = TableType.BALOOT, isClosed = true,
            potAmount = 5000000000L, gameType = GameType.HOKOMS, numPlayers = 4, tableState = TableState.GAMBLING, isVIP = true };
        table.cards.Add(Card(Suit.SPADES, Figure.ACE, 2));
        table.cards.Add(Card(Suit.HEARTS, Figure.TWO, 0));
        table.doubledCards.Add(Card(Suit.CLUBS, Figure.QUEEN, 1));
        table.player.Add(new PlayerMsg { userId = 7, playerName = "Ali Hassan", chipCount = 300, numCards = 8, seat = 3,
            fbID = 123456789012L, tableType = TableType.BALOOT, tableChips = 250, didFold = true, imageUrl = "http://img/7" });
        table.player.Add(new PlayerMsg { userId = 9, playerName = "Robot", seat = 1 });
        var bytes = SocketPeer.Frame(new Container { joinedtableMsg = new JoinedTable { table = table, autoSit = true } });

        Container back = Unframe(bytes);

        Assert.True(back.joinedtableMsg.autoSit);
        TableMsg t = back.joinedtableMsg.table;
        Assert.Equal(("t-17", 10000, TableType.BALOOT, true, 5000000000L, GameType.HOKOMS, 4, TableState.GAMBLING, true),
            (t.Id, t.blind, t.tableType, t.isClosed, t.potAmount, t.gameType, t.numPlayers, t.tableState, t.isVIP));
        Assert.Equal(new[] { (Suit.SPADES, Figure.ACE, 2), (Suit.HEARTS, Figure.TWO, 0) },
            t.cards.Select(c => (c.card.suite, c.card.figure, c.seat)));
        Assert.Equal((Suit.CLUBS, Figure.QUEEN, 1), (t.doubledCards.Single().card.suite, t.doubledCards.Single().card.figure, t.doubledCards[0].seat));
        PlayerMsg p = t.player[0];
        Assert.Equal((7, "Ali Hassan", 300L, 8, 3, 123456789012L, TableType.BALOOT, 250L, true, "http://img/7"),
            (p.userId, p.playerName, p.chipCount, p.numCards, p.seat, p.fbID, p.tableType, p.tableChips, p.didFold, p.imageUrl));
        // This player never set tableType, yet it reads back as COMPLEX, the value an omitted
        // field takes.
        Assert.Equal(("Robot", 1, TableType.COMPLEX), (t.player[1].playerName, t.player[1].seat, t.player[1].tableType));
        // Re-framing the decoded message must give the same bytes, so no field was lost, changed
        // or reordered.
        Assert.Equal(bytes, SocketPeer.Frame(back));
    }

    // Each enum goes on the wire as its own 002 value, both alone and inside its message.
    [Fact]
    public void EnumFieldsAreIdentityOnTheWire()
    {
        foreach (Suit s in Enum.GetValues(typeof(Suit)))
        {
            Assert.Equal(new byte[] { 0x08, (byte)s }, Bytes(s));
            Assert.Equal(s, Back<Suit>(Bytes(s)));
            var card = Bytes(new CardMsg { suite = s, figure = Figure.KING });
            // HEARTS is the default suit, so the suit field is left out and only field 2 (key
            // 0x10) with KING's 13 remains.
            Assert.Equal(s == Suit.HEARTS ? new byte[] { 0x10, 13 } : new byte[] { 0x08, (byte)s, 0x10, 13 }, card);
            Assert.Equal(s, Back<CardMsg>(card).suite);
        }
        foreach (BidType b in Enum.GetValues(typeof(BidType)))
        {
            if (b > BidType.ALLIN) continue; // display values (BLIND, TOTAL) never go on the wire
            Assert.Equal(new byte[] { 0x08, (byte)b }, Bytes(b));
            Assert.Equal(b, Back<BidType>(Bytes(b)));
            var bid = Bytes(new PlayerPlacedBid { type = b });
            // CHECK is the default bid type, so the whole message is empty. Any other type is
            // field 3 (key 0x18).
            Assert.Equal(b == BidType.CHECK ? new byte[0] : new byte[] { 0x18, (byte)b }, bid);
            Assert.Equal(b, Back<PlayerPlacedBid>(bid).type);
        }
        foreach (TableState ts in Enum.GetValues(typeof(TableState)))
        {
            Assert.Equal(new byte[] { 0x08, (byte)ts }, Bytes(ts));
            Assert.Equal(ts, Back<TableState>(Bytes(ts)));
            var table = Bytes(new TableMsg { tableState = ts });
            // Only tableState is set, as field 13: key 13 << 3 = 104 = 0x68. IDLE is the default
            // and writes nothing.
            Assert.Equal(ts == TableState.IDLE ? new byte[0] : new byte[] { 0x68, (byte)ts }, table);
            Assert.Equal(ts, Back<TableMsg>(table).tableState);
        }
    }

    // Fields at the value the serializer leaves off the wire write nothing and read back as it.
    [Fact]
    public void OmittedDefaultsReadBackAsTheDefault()
    {
        Assert.Empty(Bytes(new CardMsg()));
        CardMsg card = Back<CardMsg>(new byte[0]);
        Assert.Equal((Suit.HEARTS, Figure.TWO), (card.suite, card.figure));

        Assert.Empty(Bytes(new QueryTables()));
        QueryTables query = Back<QueryTables>(new byte[0]);
        Assert.Equal((Blinds.BLIND_1000, TableType.COMPLEX, QueryTableType.ALL), (query.blind, query.tableType, query.queryTableType));

        Assert.Empty(Bytes(new TableMsg()));
        TableMsg table = Back<TableMsg>(new byte[0]);
        Assert.Equal((TableType.COMPLEX, GameType.TRIX, TableState.IDLE), (table.tableType, table.gameType, table.tableState));
        Assert.True(table.cards.Count == 0 && table.player.Count == 0 && table.doubledCards.Count == 0);

        Assert.Empty(Bytes(new PlayerMsg()));
        PlayerMsg player = Back<PlayerMsg>(new byte[0]);
        Assert.Equal((TableType.COMPLEX, ""), (player.tableType, player.playerName));

        Assert.Empty(Bytes(new GameTypeSelected()));
        Assert.Equal(GameType.TRIX, Back<GameTypeSelected>(new byte[0]).type);
    }
}
