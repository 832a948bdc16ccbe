/*
 * Defines the protobuf messages for taking and leaving a seat: a seat request, a sit failure
 * carrying an enum reason, and a stand request with no fields. Integer and enum fields are written
 * as varints and are skipped when they equal their defaults.
 */
using System;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  [Serializable, ProtoContract(Name=@"PlayerWantToSit")]
  public class PlayerWantToSit : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private int _seat = 0;
    [ProtoMember(1, IsRequired = false, Name=@"seat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int seat
    {
      get { return _seat; }
      set { _seat = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SitdownError")]
  public class SitdownError : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// TABLE_FULL is both the initializer and the DefaultValue, so a TABLE_FULL error is never
    /// written and the receiver gets it back from its own initializer. Changing one without the
    /// other makes a missing field decode to a different reason.
    /// </summary>
    private SitdownFailType _error = SitdownFailType.TABLE_FULL;
    [ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(SitdownFailType.TABLE_FULL)]
    public SitdownFailType error
    {
      get { return _error; }
      set { _error = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerWantToStand")]
  public class PlayerWantToStand : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
