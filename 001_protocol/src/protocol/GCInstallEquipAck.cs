/*
 * Reply message whose only payload is an err_code under tag 1, encoded with protobuf-net.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCInstallEquipAck")]
  [Serializable]
  public class GCInstallEquipAck : global::ProtoBuf.IExtensible
  {
    public GCInstallEquipAck() {}

    /// <summary>
    /// Encoded as a plain varint. A value of 0 is omitted, so an all-default reply serializes to
    /// zero bytes, and any unknown tags received are kept through the extension object below.
    /// </summary>
    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
