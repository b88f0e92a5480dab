/*
 * Declares a protobuf-net message with no fields of its own; a serialized instance is empty apart
 * from any unknown fields kept in the extension store.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLoadRoleDataReq")]
    public class CGLoadRoleDataReq : global::ProtoBuf.IExtensible
    {
        public CGLoadRoleDataReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
