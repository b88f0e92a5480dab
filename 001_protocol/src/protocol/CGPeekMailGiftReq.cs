/*
 * Declares a protobuf-net message that defines no fields; an instance encodes to nothing beyond
 * whatever unknown fields its extension store retains.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGPeekMailGiftReq")]
    public class CGPeekMailGiftReq : global::ProtoBuf.IExtensible
    {
        public CGPeekMailGiftReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
