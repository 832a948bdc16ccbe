/*
 * Defines the protobuf-net contracts that describe a table and what is on it: cards, seated
 * players, winners, the table itself, a table query with its result list, and two empty requests.
 * The messages nest. AvailableTables holds TableMsg entries, TableMsg holds PlayerMsg and
 * TableCardMsg entries, and each TableCardMsg holds a CardMsg, every level as a length-prefixed
 * sub-message. A scalar field equal to its DefaultValue is not written, so each initializer must
 * match its DefaultValue for an omitted field to read back the same. Values are matched by field
 * number, not by property name or declaration order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  /// <summary>
  /// A card is two enum varints, so a HEARTS TWO encodes as an empty message because both fields
  /// equal their defaults.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CardMsg")]
  public class CardMsg : IExtensible
  {
    /// <summary>
    /// Starts null and is created only when an undeclared field arrives, which keeps that field for
    /// the next write.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// HEARTS is wire 0 and is left off the wire, so a card with no field 1 reads as HEARTS.
    /// </summary>
    private Suit _suite = Suit.HEARTS;
    [ProtoMember(1, IsRequired = false, Name=@"suite", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(Suit.HEARTS)]
    public Suit suite
    {
      get { return _suite; }
      set { _suite = value; }
    }
    /// <summary>
    /// TWO is the value the serializer leaves off the wire; starting here at TWO makes an
    /// omitted field 2 read back as TWO.
    /// </summary>
    private Figure _figure = Figure.TWO;
    [ProtoMember(2, IsRequired = false, Name=@"figure", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(Figure.TWO)]
    public Figure figure
    {
      get { return _figure; }
      set { _figure = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TableCardMsg")]
  public class TableCardMsg : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// A TableCardMsg without field 1 has a null card, so readers must check it before reading
    /// suite or figure.
    /// </summary>
    private CardMsg _card = null;
    [ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public CardMsg card
    {
      get { return _card; }
      set { _card = value; }
    }
    /// <summary>
    /// Seat 0 is the default and travels as nothing; it still reads back as 0.
    /// </summary>
    private int _seat = 0;
    [ProtoMember(2, IsRequired = false, Name=@"seat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int seat
    {
      get { return _seat; }
      set { _seat = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WinnerMsg")]
  public class WinnerMsg : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private int _userId = 0;
    [ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private int _seat = 0;
    [ProtoMember(2, IsRequired = false, Name=@"seat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int seat
    {
      get { return _seat; }
      set { _seat = value; }
    }
    /// <summary>
    /// userChips and tableChips are separate longs. Each is omitted at zero, and a negative value
    /// takes ten bytes as a two's-complement varint.
    /// </summary>
    private long _userChips = 0;
    [ProtoMember(3, IsRequired = false, Name=@"userChips", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long userChips
    {
      get { return _userChips; }
      set { _userChips = value; }
    }
    private long _tableChips = 0;
    [ProtoMember(4, IsRequired = false, Name=@"tableChips", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long tableChips
    {
      get { return _tableChips; }
      set { _tableChips = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field numbers 6 to 11, 13, 18 to 20 and 22 are not used.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PlayerMsg")]
  public class PlayerMsg : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private int _userId = 0;
    [ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// The empty string is the default and is not written. A null name is not written either, so it
    /// reads back as the empty initializer rather than null.
    /// </summary>
    private string _playerName = "";
    [ProtoMember(2, IsRequired = false, Name=@"playerName", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }
    private long _chipCount = 0;
    [ProtoMember(3, IsRequired = false, Name=@"chipCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long chipCount
    {
      get { return _chipCount; }
      set { _chipCount = value; }
    }
    /// <summary>
    /// Zero cards means field 4 is absent on the wire; the reader still gets 0.
    /// </summary>
    private int _numCards = 0;
    [ProtoMember(4, IsRequired = false, Name=@"numCards", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int numCards
    {
      get { return _numCards; }
      set { _numCards = value; }
    }
    private int _seat = 0;
    [ProtoMember(5, IsRequired = false, Name=@"seat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int seat
    {
      get { return _seat; }
      set { _seat = value; }
    }
    /// <summary>
    /// Field 12 follows field 5 directly. The reader matches by number, so the gap in between has
    /// no effect on reading.
    /// </summary>
    private string _tableId = "";
    [ProtoMember(12, IsRequired = false, Name=@"tableId", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string tableId
    {
      get { return _tableId; }
      set { _tableId = value; }
    }
    /// <summary>
    /// A long, so values beyond the int range fit. Zero is omitted and reads back as 0.
    /// </summary>
    private long _fbID = 0;
    [ProtoMember(14, IsRequired = false, Name=@"fbID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long fbID
    {
      get { return _fbID; }
      set { _fbID = value; }
    }
    /// <summary>
    /// gamesPlayed and gamesWon are separate ints; nothing in this class keeps gamesWon at or below
    /// gamesPlayed.
    /// </summary>
    private int _gamesPlayed = 0;
    [ProtoMember(15, IsRequired = false, Name=@"gamesPlayed", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gamesPlayed
    {
      get { return _gamesPlayed; }
      set { _gamesPlayed = value; }
    }
    private int _gamesWon = 0;
    [ProtoMember(16, IsRequired = false, Name=@"gamesWon", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gamesWon
    {
      get { return _gamesWon; }
      set { _gamesWon = value; }
    }
    /// <summary>
    /// Omitted when zero, like the other counters.
    /// </summary>
    private long _biggestWin = 0;
    [ProtoMember(17, IsRequired = false, Name=@"biggestWin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long biggestWin
    {
      get { return _biggestWin; }
      set { _biggestWin = value; }
    }
    /// <summary>
    /// COMPLEX (wire 1) is the value left off the wire, so it is also the starting value.
    /// </summary>
    private TableType _tableType = TableType.COMPLEX;
    [ProtoMember(21, IsRequired = false, Name=@"tableType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(TableType.COMPLEX)]
    public TableType tableType
    {
      get { return _tableType; }
      set { _tableType = value; }
    }
    private long _tableChips = 0;
    [ProtoMember(23, IsRequired = false, Name=@"tableChips", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long tableChips
    {
      get { return _tableChips; }
      set { _tableChips = value; }
    }
    /// <summary>
    /// A bool is written as a one-byte varint 1 when true; false, the default, is not written.
    /// </summary>
    private bool _didFold = false;
    [ProtoMember(24, IsRequired = false, Name=@"didFold", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(false)]
    public bool didFold
    {
      get { return _didFold; }
      set { _didFold = value; }
    }
    /// <summary>
    /// Same rule as playerName: an empty or null value is not sent and reads back as "".
    /// </summary>
    private string _imageUrl = "";
    [ProtoMember(25, IsRequired = false, Name=@"imageUrl", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string imageUrl
    {
      get { return _imageUrl; }
      set { _imageUrl = value; }
    }

    /// <summary>
    /// Explicit, so only the serializer's IExtensible path reaches it; the ref lets the helper
    /// store a newly created extension.
    /// </summary>
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field numbers 4 and 12 are not used.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TableMsg")]
  public class TableMsg : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Capital I: the serializer and the client both use this name.
    /// </summary>
    private string _Id = "";
    [ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// A plain int here, while QueryTables.blind is the Blinds enum; both are written as varints.
    /// </summary>
    private int _blind = 0;
    [ProtoMember(2, IsRequired = false, Name=@"blind", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int blind
    {
      get { return _blind; }
      set { _blind = value; }
    }
    /// <summary>
    /// COMPLEX (wire 1) is the value left off the wire, so it is also the starting value.
    /// </summary>
    private TableType _tableType = TableType.COMPLEX;
    [ProtoMember(3, IsRequired = false, Name=@"tableType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(TableType.COMPLEX)]
    public TableType tableType
    {
      get { return _tableType; }
      set { _tableType = value; }
    }
    private bool _isClosed = false;
    [ProtoMember(5, IsRequired = false, Name=@"isClosed", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(false)]
    public bool isClosed
    {
      get { return _isClosed; }
      set { _isClosed = value; }
    }
    /// <summary>
    /// Zero pot is not written and reads back as 0.
    /// </summary>
    private long _potAmount = 0;
    [ProtoMember(6, IsRequired = false, Name=@"potAmount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long potAmount
    {
      get { return _potAmount; }
      set { _potAmount = value; }
    }
    /// <summary>
    /// TRIX is the omitted value, so a table whose game type is TRIX carries no field 7.
    /// </summary>
    private GameType _gameType = GameType.TRIX;
    [ProtoMember(7, IsRequired = false, Name=@"gameType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GameType.TRIX)]
    public GameType gameType
    {
      get { return _gameType; }
      set { _gameType = value; }
    }
    /// <summary>
    /// Sent on its own, apart from the player list; nothing in this class keeps it equal to
    /// player.Count.
    /// </summary>
    private int _numPlayers = 0;
    [ProtoMember(8, IsRequired = false, Name=@"numPlayers", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int numPlayers
    {
      get { return _numPlayers; }
      set { _numPlayers = value; }
    }
    /// <summary>
    /// Created with the object: the deserialiser adds entries to this list and never assigns one,
    /// and an empty list writes nothing.
    /// </summary>
    private readonly List<TableCardMsg> _cards = new List<TableCardMsg>();
    [ProtoMember(9, Name=@"cards", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<TableCardMsg> cards
    {
      get { return _cards; }
    }
  
    /// <summary>
    /// Each entry is a whole PlayerMsg sub-message. An empty list writes nothing and reads back
    /// empty, never null.
    /// </summary>
    private readonly List<PlayerMsg> _player = new List<PlayerMsg>();
    [ProtoMember(10, Name=@"player", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<PlayerMsg> player
    {
      get { return _player; }
    }
  
    /// <summary>
    /// Same element type as cards but field 11, so the two lists are told apart only by field
    /// number on the wire.
    /// </summary>
    private readonly List<TableCardMsg> _doubledCards = new List<TableCardMsg>();
    [ProtoMember(11, Name=@"doubledCards", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<TableCardMsg> doubledCards
    {
      get { return _doubledCards; }
    }
  
    /// <summary>
    /// IDLE is the omitted value, so an IDLE table sends no field 13 and a missing field 13 reads
    /// as IDLE.
    /// </summary>
    private TableState _tableState = TableState.IDLE;
    [ProtoMember(13, IsRequired = false, Name=@"tableState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(TableState.IDLE)]
    public TableState tableState
    {
      get { return _tableState; }
      set { _tableState = value; }
    }
    /// <summary>
    /// False is not written; only a VIP table carries field 14.
    /// </summary>
    private bool _isVIP = false;
    [ProtoMember(14, IsRequired = false, Name=@"isVIP", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(false)]
    public bool isVIP
    {
      get { return _isVIP; }
      set { _isVIP = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field number 2 is not used.
  /// </summary>
  [Serializable, ProtoContract(Name=@"QueryTables")]
  public class QueryTables : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// BLIND_1000 is the value left off the wire, so it is also the starting value.
    /// </summary>
    private Blinds _blind = Blinds.BLIND_1000;
    [ProtoMember(1, IsRequired = false, Name=@"blind", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(Blinds.BLIND_1000)]
    public Blinds blind
    {
      get { return _blind; }
      set { _blind = value; }
    }
    /// <summary>
    /// COMPLEX is omitted here as in TableMsg, so a query that wants COMPLEX tables carries no
    /// field 3.
    /// </summary>
    private TableType _tableType = TableType.COMPLEX;
    [ProtoMember(3, IsRequired = false, Name=@"tableType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(TableType.COMPLEX)]
    public TableType tableType
    {
      get { return _tableType; }
      set { _tableType = value; }
    }
    /// <summary>
    /// ALL is the omitted value, so a query with no field 4 reads as ALL.
    /// </summary>
    private QueryTableType _queryTableType = QueryTableType.ALL;
    [ProtoMember(4, IsRequired = false, Name=@"queryTableType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(QueryTableType.ALL)]
    public QueryTableType queryTableType
    {
      get { return _queryTableType; }
      set { _queryTableType = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AvailableTables")]
  public class AvailableTables : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Created with the object: the deserialiser adds entries to this list and never assigns one,
    /// and an empty list writes nothing.
    /// </summary>
    private readonly List<TableMsg> _tables = new List<TableMsg>();
    /// <summary>
    /// Each TableMsg is written whole, with its nested players and cards.
    /// </summary>
    [ProtoMember(1, Name=@"tables", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<TableMsg> tables
    {
      get { return _tables; }
    }
  

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// LeaveTable and PlayNextTutorial carry no data; the message type is the request.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LeaveTable")]
  public class LeaveTable : IExtensible
  {
    /// <summary>
    /// Serializes to zero bytes unless a read stored undeclared fields here.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayNextTutorial")]
  public class PlayNextTutorial : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
