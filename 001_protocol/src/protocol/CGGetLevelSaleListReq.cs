/*
 * Declares no fields, so serializing a fresh instance gives an empty payload, and fields met while
 * decoding are kept in the extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetLevelSaleListReq")]
    public class CGGetLevelSaleListReq : global::ProtoBuf.IExtensible
    {
        public CGGetLevelSaleListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
