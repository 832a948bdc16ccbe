using System;
using ProtoBuf;

namespace com.galbetor.trix.protocol
{
  /// <summary>
  /// PrepareForNewGame, StartDoubling and EndDoubling have no fields; each is sent only to mark
  /// that step, and its body encodes to zero bytes.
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
}
