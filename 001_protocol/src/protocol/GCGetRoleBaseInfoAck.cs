/*
 * Reply message wrapping one role base-info sub-message under tag 1, mapped by protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetRoleBaseInfoAck")]
    public class GCGetRoleBaseInfoAck : global::ProtoBuf.IExtensible
    {
        public GCGetRoleBaseInfoAck() {}

        private data.PBRoleBaseInfo _role_base;
        /// <summary>
        /// Null by default and not written when null, so a reader must check role_base before using
        /// it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBRoleBaseInfo role_base
        {
          get { return _role_base; }
          set { _role_base = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
