/*
 * A protobuf message with no fields; its encoded length is zero unless its extension object holds
 * unknown fields captured during decoding.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRoleListReq")]
    public class CGGetRoleListReq : global::ProtoBuf.IExtensible
    {
        public CGGetRoleListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
