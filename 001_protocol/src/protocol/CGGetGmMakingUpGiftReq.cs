/*
 * An empty protobuf contract: with no members to send, it encodes to zero bytes apart from any
 * retained extension data.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetGmMakingUpGiftReq")]
    public class CGGetGmMakingUpGiftReq : global::ProtoBuf.IExtensible
    {
        public CGGetGmMakingUpGiftReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
