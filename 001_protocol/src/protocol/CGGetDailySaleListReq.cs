/*
 * Defines a protobuf message with no fields, so an instance serializes to zero bytes unless
 * decoding stored unknown fields in its extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetDailySaleListReq")]
    public class CGGetDailySaleListReq : global::ProtoBuf.IExtensible
    {
        public CGGetDailySaleListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
