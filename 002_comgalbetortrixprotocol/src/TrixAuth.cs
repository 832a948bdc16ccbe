/*
 * Defines the login exchange messages: a request carrying two session strings, a success reply
 * wrapping a player object, and a failure reply carrying text. Each is a protobuf contract whose
 * fields are optional and omitted when left at their initial value. A reader that gets no field
 * therefore sees the same value that its own initializer set.
 */
using System;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  [Serializable, ProtoContract(Name=@"Auth")]
  public class Auth : IExtensible
  {
    /// <summary>
    /// Created on demand by GetExtensionObject to hold tags this class does not map.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    
    private string _fbsession = "";
    [ProtoMember(1, IsRequired = false, Name=@"fbsession", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string fbsession
    {
      get { return _fbsession; }
      set { _fbsession = value; }
    }
    private string _authToken = "";
    [ProtoMember(2, IsRequired = false, Name=@"authToken", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string authToken
    {
      get { return _authToken; }
      set { _authToken = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"LoginSuccess")]
  public class LoginSuccess : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Null by default; protobuf-net writes nothing for a null member, so the receiver gets null
    /// when no player was sent.
    /// </summary>
    private PlayerMsg _player = null;
    [ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public PlayerMsg player
    {
      get { return _player; }
      set { _player = value; }
    }

    /// <summary>
    /// Each message in this file repeats this explicit implementation over its own field, so
    /// unknown data is kept for each instance.
    /// </summary>
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"LoginFail")]
  public class LoginFail : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private string _message = "";
    [ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
