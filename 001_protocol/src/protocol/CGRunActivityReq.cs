/*
 * Declares a protobuf-net message that has no fields, so it carries no data of its own beyond
 * unknown fields saved in the extension store.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRunActivityReq")]
    public class CGRunActivityReq : global::ProtoBuf.IExtensible
    {
        public CGRunActivityReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
