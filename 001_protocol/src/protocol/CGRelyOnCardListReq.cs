/*
 * Declares a protobuf-net message without any members; its serialized form holds nothing except
 * unknown fields retained by the extension store.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRelyOnCardListReq")]
    public class CGRelyOnCardListReq : global::ProtoBuf.IExtensible
    {
        public CGRelyOnCardListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
