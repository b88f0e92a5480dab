/*
 * Wraps one PBRole nested message under tag 1, so protobuf-net can send role data as a single
 * reply.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCLoadRoleDataAck")]
  [Serializable]
  public class GCLoadRoleDataAck : global::ProtoBuf.IExtensible
  {
    public GCLoadRoleDataAck() {}

    /// <summary>
    /// Null until assigned. An unset role writes no bytes and decodes as null, so readers should
    /// test it before use.
    /// </summary>
    private global::data.PBRole _role = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBRole role
    {
      get { return _role; }
      set { _role = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
