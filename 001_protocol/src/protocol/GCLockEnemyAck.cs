/*
 * Reply whose only content is err_code under tag 1, serialized with protobuf-net.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCLockEnemyAck")]
  [Serializable]
  public class GCLockEnemyAck : global::ProtoBuf.IExtensible
  {
    public GCLockEnemyAck() {}

    /// <summary>
    /// Optional with a default of 0. The value is written as a varint only when nonzero, and an
    /// absent field reads back as 0.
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
