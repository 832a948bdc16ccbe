/*
 * Defines two small protobuf messages: one with no fields at all, and an error notice holding a
 * single optional text that is omitted when empty.
 */
using System;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  /// <summary>
  /// Encodes to zero bytes unless unknown fields were captured on an earlier read.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Empty")]
  public class Empty : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GeneralError")]
  public class GeneralError : IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    
    private string _message = "";
    /// <summary>
    /// Left out of the encoding while empty.
    /// </summary>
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
