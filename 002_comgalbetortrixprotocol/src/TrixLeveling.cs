/*
 * Defines two protobuf messages about experience: points gained together with an integer factor,
 * and a new level number. Both use optional varint ints that are omitted when zero, so a receiver
 * reads a missing field as 0.
 */
using System;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  [Serializable, ProtoContract(Name=@"UserGainedExperience")]
  public class UserGainedExperience : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private int _points = 0;
    [ProtoMember(1, IsRequired = false, Name=@"points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int points
    {
      get { return _points; }
      set { _points = value; }
    }
    private int _expFactor = 0;
    /// <summary>
    /// Stored as an int with no fractional part, so a factor such as 1.5 cannot be carried here.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"expFactor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int expFactor
    {
      get { return _expFactor; }
      set { _expFactor = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UserSteppedALevel")]
  public class UserSteppedALevel : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private int _newLevel = 0;
    /// <summary>
    /// A level of 0 cannot be told apart from no level on the wire, because both decode to the
    /// initializer.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"newLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int newLevel
    {
      get { return _newLevel; }
      set { _newLevel = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
