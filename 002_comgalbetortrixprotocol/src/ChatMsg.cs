/*
 * Defines a protobuf contract for one chat line holding the sender's seat, the sender's name and
 * the text. Each field is optional on the wire and is skipped when it is left at its default.
 */
using System;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  [Serializable, ProtoContract(Name=@"ChatMsg")]
  public class ChatMsg : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private int _playerSeat = 0;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative seat such as -1 costs ten bytes; a seat
    /// of 0 matches the default and is not written.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"playerSeat", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int playerSeat
    {
      get { return _playerSeat; }
      set { _playerSeat = value; }
    }
    private string _playerName = "";
    [ProtoMember(2, IsRequired = false, Name=@"playerName", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }
    private string _message = "";
    [ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// Keeps fields with unknown tags read from the wire, so they survive when this object is
    /// serialised again.
    /// </summary>
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
