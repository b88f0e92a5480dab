/*
 * Has no members, so it serializes to an empty byte sequence, and unknown incoming fields survive
 * a decode and re-encode through the extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetStoreConfigReq")]
    public class CGGetStoreConfigReq : global::ProtoBuf.IExtensible
    {
        public CGGetStoreConfigReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
