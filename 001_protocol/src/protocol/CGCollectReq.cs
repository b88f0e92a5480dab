/*
 * Request message that declares no fields, so an instance normally encodes to nothing; decoding
 * keeps any unknown tags in extensionObject.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGCollectReq")]
    public class CGCollectReq : global::ProtoBuf.IExtensible
    {
        public CGCollectReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
