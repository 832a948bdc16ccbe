/*
 * Defines the protobuf messages for a new game and a doubling phase: three notices with no fields,
 * a request carrying a card, and a notice pairing a seat with a card. The messages with no fields
 * carry meaning by their type alone. The card fields are nested CardMsg messages that are left out
 * when null.
 */
using System;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  /// <summary>
  /// Has no fields; like StartDoubling and EndDoubling, it serialises to nothing beyond any
  /// captured unknown data.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PrepareForNewGame")]
  public class PrepareForNewGame : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"StartDoubling")]
  public class StartDoubling : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"EndDoubling")]
  public class EndDoubling : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a card; unlike UserDoubled, the seat is not part of this message.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserWantsToDouble")]
  public class UserWantsToDouble : IExtensible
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

  [Serializable, ProtoContract(Name=@"UserDoubled")]
  public class UserDoubled : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private int _seat = 0;
    /// <summary>
    /// The seat uses tag 1 here but tag 2 in the turn messages, so these layouts do not line up
    /// with those.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"seat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int seat
    {
      get { return _seat; }
      set { _seat = value; }
    }
    private CardMsg _card = null;
    /// <summary>
    /// The card sits under tag 2, after the seat, whereas UserWantsToDouble puts it under tag 1.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"card", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public CardMsg card
    {
      get { return _card; }
      set { _card = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
