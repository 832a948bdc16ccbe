/*
 * Defines the protobuf-net message contracts for the betting side of a Trix table: bids, the start
 * and end of rounds and turns, the end of a game, the chosen game type, the start of play and the
 * final winners. Each class is a plain holder with no behaviour. ProtoBuf's serializer reads and
 * writes each one by the field numbers in its ProtoMember attributes, and the classes share no
 * state. Every class implements IExtensible, so fields it does not declare are kept in its
 * extension object on a read and written back out on the next write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  /// <summary>
  /// PlayerWantsBid and GamblingTurnStarted nest this class as a length-prefixed sub-message; on
  /// its own it is just two varint fields.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TableBidMsg")]
  public class TableBidMsg : IExtensible
  {
    /// <summary>
    /// Starts null; GetExtensionObject creates it only when asked with createIfMissing true, which
    /// the serializer does when it meets a field number this class does not declare.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// The bid type as a plain int (the BidType value), not the enum itself.
    /// </summary>
    private int _type = 0;
    /// <summary>
    /// TwosComplement writes a plain varint, so codes 0 to 127 take one byte and a negative code
    /// takes ten; zero, the default, is not written at all. The BidType field in PlayerPlacedBid
    /// uses the same encoding, so a code copied between the two keeps its number.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _amount = 0;
    /// <summary>
    /// A zero amount is left off the wire and reads back as the initial 0, so a receiver cannot
    /// tell an absent amount from a zero one.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    /// <summary>
    /// Implemented explicitly, so it is reached only through an IExtensible reference, as the
    /// serializer does. Passing the field by ref lets the helper store the object it creates.
    /// </summary>
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerWantsBid")]
  public class PlayerWantsBid : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// With no field 1 on the wire the bid stays null, so a reader must check it before using type
    /// or amount.
    /// </summary>
    private TableBidMsg _bid = null;
    [ProtoMember(1, IsRequired = false, Name=@"bid", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public TableBidMsg bid
    {
      get { return _bid; }
      set { _bid = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerPlacedBid")]
  public class PlayerPlacedBid : IExtensible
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
    /// Seat 0 is also the default, so a message for seat 0 carries no field 2 and the reader still
    /// sees 0.
    /// </summary>
    private int _seat = 0;
    [ProtoMember(2, IsRequired = false, Name=@"seat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int seat
    {
      get { return _seat; }
      set { _seat = value; }
    }
    /// <summary>
    /// CHECK is the value left off the wire, so a CHECK bid carries no field 3 and a missing field
    /// 3 reads as CHECK. The initializer and DefaultValue must name the same member, or an omitted
    /// field would read back as a different type.
    /// </summary>
    private BidType _type = BidType.CHECK;
    [ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(BidType.CHECK)]
    public BidType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _amount = 0;
    [ProtoMember(4, IsRequired = false, Name=@"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    /// <summary>
    /// Field 5 is written independently of amount. As with amount, zero is omitted and a negative
    /// total costs ten bytes.
    /// </summary>
    private long _total = 0;
    [ProtoMember(5, IsRequired = false, Name=@"total", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long total
    {
      get { return _total; }
      set { _total = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GamblingRoundStarted")]
  public class GamblingRoundStarted : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Round 0 is sent as an empty message, since its only field equals the default.
    /// </summary>
    private int _round = 0;
    [ProtoMember(1, IsRequired = false, Name=@"round", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int round
    {
      get { return _round; }
      set { _round = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GamblingTurnStarted")]
  public class GamblingTurnStarted : IExtensible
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
    /// Same null rule as PlayerWantsBid.bid: a turn start without field 3 leaves bid null.
    /// </summary>
    private TableBidMsg _bid = null;
    [ProtoMember(3, IsRequired = false, Name=@"bid", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public TableBidMsg bid
    {
      get { return _bid; }
      set { _bid = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GamblingTurnEnded")]
  public class GamblingTurnEnded : IExtensible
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

  /// <summary>
  /// GamblingRoundEnded and GameEnded carry no data; the event itself is the whole message.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GamblingRoundEnded")]
  public class GamblingRoundEnded : IExtensible
  {
    /// <summary>
    /// Even with no declared fields, an instance still keeps any fields a sender adds and writes
    /// them out again.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GameEnded")]
  public class GameEnded : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GameTypeSelected")]
  public class GameTypeSelected : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// TRIX is the value left off the wire; the initializer matches it, so an omitted field 1 reads
    /// back as TRIX.
    /// </summary>
    private GameType _type = GameType.TRIX;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GameType.TRIX)]
    public GameType type
    {
      get { return _type; }
      set { _type = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"StartPlaying")]
  public class StartPlaying : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Zero tax is not written and reads back as 0.
    /// </summary>
    private long _taxAmount = 0;
    [ProtoMember(1, IsRequired = false, Name=@"taxAmount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long taxAmount
    {
      get { return _taxAmount; }
      set { _taxAmount = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FinalTotalWinnersMsg")]
  public class FinalTotalWinnersMsg : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Created with the object: the deserialiser adds entries to this list and never assigns one,
    /// and an empty list writes nothing.
    /// </summary>
    private readonly List<FinalWins> _winners = new List<FinalWins>();
    /// <summary>
    /// No DefaultValue or IsRequired. Each entry is its own field-1 record, so entries read back in
    /// the order they were written, appended to whatever the list already holds.
    /// </summary>
    [ProtoMember(1, Name=@"winners", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<FinalWins> winners
    {
      get { return _winners; }
    }
  

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
