/*
 * Defines the protobuf messages for a game from start to finish: game and round start notices,
 * dealt cards, turn start, a card choice, a table-join request, the played card, turn end, round
 * end with scores, and the final payout. Scalars are optional varints or strings that are omitted
 * at their defaults. Cards travel as nested CardMsg messages. The two messages that carry lists
 * expose getter-only lists, which deserialisation fills in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  [Serializable, ProtoContract(Name=@"GameStarted")]
  public class GameStarted : IExtensible
  {
    /// <summary>
    /// Backing store for unrecognised fields; it stays null until GetExtensionObject is asked to
    /// create it.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    
    private int _dealer = 0;
    /// <summary>
    /// A dealer of 0 is never written, so 0 and an absent field read the same on the receiving
    /// side.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"dealer", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int dealer
    {
      get { return _dealer; }
      set { _dealer = value; }
    }
    private string _gameId = "";
    [ProtoMember(2, IsRequired = false, Name=@"gameId", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string gameId
    {
      get { return _gameId; }
      set { _gameId = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no fields, so only its type carries meaning; its encoded body is empty unless extension
  /// data was captured.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RoundStarted")]
  public class RoundStarted : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CardsDealt")]
  public class CardsDealt : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Readonly and getter-only: protobuf-net adds each decoded card to this existing list, and an
    /// empty list writes no bytes.
    /// </summary>
    private readonly List<CardMsg> _card = new List<CardMsg>();
    /// <summary>
    /// Repeated field with no IsRequired or DefaultValue; each card is a separate length-prefixed
    /// entry under tag 1, so three cards give three tag-1 records in list order.
    /// </summary>
    [ProtoMember(1, Name=@"card", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<CardMsg> card
    {
      get { return _card; }
    }
  
    private int _dealingRound = 0;
    /// <summary>
    /// Written only when nonzero.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"dealingRound", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int dealingRound
    {
      get { return _dealingRound; }
      set { _dealingRound = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries the same user and seat fields as TurnEnded and PlayerPlayedCard, under tags 1 and 2 in
  /// the same order, plus an optional card under tag 3 that is omitted while null.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TurnStarted")]
  public class TurnStarted : IExtensible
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
    private CardMsg _card = null;
    [ProtoMember(3, IsRequired = false, Name=@"card", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public CardMsg card
    {
      get { return _card; }
      set { _card = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a card, with no seat or user field.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PlayerWantsPlayCard")]
  public class PlayerWantsPlayCard : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private CardMsg _card = null;
    [ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public CardMsg card
    {
      get { return _card; }
      set { _card = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one table id string; an empty id equals the default, so no field is sent at all.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PlayerWantJoinTableId")]
  public class PlayerWantJoinTableId : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private string _tableId = "";
    [ProtoMember(1, IsRequired = false, Name=@"tableId", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string tableId
    {
      get { return _tableId; }
      set { _tableId = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Its field layout matches TurnStarted exactly, so the bytes of one decode as the other; only
  /// the type the receiver picks tells them apart.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PlayerPlayedCard")]
  public class PlayerPlayedCard : IExtensible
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
    private CardMsg _card = null;
    [ProtoMember(3, IsRequired = false, Name=@"card", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public CardMsg card
    {
      get { return _card; }
      set { _card = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shares tags 1 and 2 with TurnStarted but has no card field; a card sent under tag 3 would be
  /// kept in the extension object rather than dropped.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TurnEnded")]
  public class TurnEnded : IExtensible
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

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RoundEnded")]
  public class RoundEnded : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private int _collectorSeat = 0;
    /// <summary>
    /// Seat 0 is the default, so it is left out of the encoding.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"collectorSeat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int collectorSeat
    {
      get { return _collectorSeat; }
      set { _collectorSeat = value; }
    }
    /// <summary>
    /// Filled in place on decode, like CardsDealt.card; an empty list leaves tag 2 absent.
    /// </summary>
    private readonly List<CardMsg> _tableCards = new List<CardMsg>();
    [ProtoMember(2, Name=@"tableCards", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<CardMsg> tableCards
    {
      get { return _tableCards; }
    }
  
    private readonly List<int> _scores = new List<int>();
    /// <summary>
    /// Not packed: each int goes out as its own tag-3 varint, so the scores 10, 0, -5 and 20 cost
    /// four tagged entries, and the -5 entry takes ten bytes of value. A zero element is still
    /// written.
    /// </summary>
    [ProtoMember(3, Name=@"scores", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public List<int> scores
    {
      get { return _scores; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FinalWins")]
  public class FinalWins : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private long _amount = 0;
    /// <summary>
    /// The amount is a long, while the other counters here are ints; as a varint it uses as many
    /// bytes as its size needs, up to ten.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private WinnerMsg _winner = null;
    /// <summary>
    /// Nested WinnerMsg, left out when null.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"winner", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public WinnerMsg winner
    {
      get { return _winner; }
      set { _winner = value; }
    }
    private int _experiencePoints = 0;
    /// <summary>
    /// Omitted when zero.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"experiencePoints", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int experiencePoints
    {
      get { return _experiencePoints; }
      set { _experiencePoints = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
