/*
 * Defines the protobuf messages for finding, opening, joining and leaving tables and for taking a
 * blind. A quick-play request picks the table type, the blind size and two flags. Notices with no
 * fields mark open, close and spectator removal. Join and leave messages carry a nested table or
 * player, or a seat with an enum reason, and a blind notice carries the user, seat, chip balance
 * and amount. Every scalar field is optional and is omitted at its default.
 */
using System;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  [Serializable, ProtoContract(Name=@"PlayNow")]
  public class PlayNow : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// COMPLEX is both the initializer and the DefaultValue, so a request for that type sends no
    /// tag 1 and still decodes as COMPLEX.
    /// </summary>
    private TableType _tableType = TableType.COMPLEX;
    [ProtoMember(1, IsRequired = false, Name=@"tableType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(TableType.COMPLEX)]
    public TableType tableType
    {
      get { return _tableType; }
      set { _tableType = value; }
    }
    private int _blind = 0;
    /// <summary>
    /// A blind of 0 is not written and reads back as 0.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"blind", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int blind
    {
      get { return _blind; }
      set { _blind = value; }
    }
    /// <summary>
    /// Bools are omitted while false; true goes out as tag 3 with a one-byte varint 1.
    /// </summary>
    private bool _isTutorial = false;
    [ProtoMember(3, IsRequired = false, Name=@"isTutorial", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(false)]
    public bool isTutorial
    {
      get { return _isTutorial; }
      set { _isTutorial = value; }
    }
    private bool _vipTable = false;
    [ProtoMember(4, IsRequired = false, Name=@"vipTable", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(false)]
    public bool vipTable
    {
      get { return _vipTable; }
      set { _vipTable = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no fields; TableOpened, TableClosed and KickoutSpectators differ only in contract name,
  /// and each encodes to an empty body unless it holds captured extension data.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TableOpened")]
  public class TableOpened : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TableClosed")]
  public class TableClosed : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"KickoutSpectators")]
  public class KickoutSpectators : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"JoinedTable")]
  public class JoinedTable : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Nested TableMsg, omitted while null.
    /// </summary>
    private TableMsg _table = null;
    [ProtoMember(1, IsRequired = false, Name=@"table", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public TableMsg table
    {
      get { return _table; }
      set { _table = value; }
    }
    private bool _autoSit = false;
    /// <summary>
    /// Omitted while false, so the receiver reads an absent field as false.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"autoSit", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(false)]
    public bool autoSit
    {
      get { return _autoSit; }
      set { _autoSit = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerJoinedTable")]
  public class PlayerJoinedTable : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Carries the same single nested player under tag 1 as LoginSuccess, so their encodings are
    /// interchangeable.
    /// </summary>
    private PlayerMsg _player = null;
    [ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public PlayerMsg player
    {
      get { return _player; }
      set { _player = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerLeftTable")]
  public class PlayerLeftTable : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Identifies the leaving player by seat only; seat 0 is omitted and reads back as 0.
    /// </summary>
    private int _seat = 0;
    [ProtoMember(1, IsRequired = false, Name=@"seat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int seat
    {
      get { return _seat; }
      set { _seat = value; }
    }
    /// <summary>
    /// NO_RESPONCE is both the initializer and the DefaultValue, so that reason is never sent and
    /// comes back from the receiver's own initializer.
    /// </summary>
    private LeaveTableReasons _reason = LeaveTableReasons.NO_RESPONCE;
    [ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(LeaveTableReasons.NO_RESPONCE)]
    public LeaveTableReasons reason
    {
      get { return _reason; }
      set { _reason = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CollectedBlind")]
  public class CollectedBlind : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// The userId and seat fields both identify the player; each is omitted when 0.
    /// </summary>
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
    /// The userChips field is a long while amount is an int, so a balance above 2,147,483,647 fits
    /// here but an amount that large does not.
    /// </summary>
    private long _userChips = 0;
    [ProtoMember(3, IsRequired = false, Name=@"userChips", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long userChips
    {
      get { return _userChips; }
      set { _userChips = value; }
    }
    private int _amount = 0;
    /// <summary>
    /// Written under tag 4 as a varint; a negative amount such as -10 takes ten bytes because
    /// TwosComplement does not zigzag-encode.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
