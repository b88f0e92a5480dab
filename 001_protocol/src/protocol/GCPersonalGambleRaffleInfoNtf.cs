/*
 * Defines a protobuf-net message with no named fields. Every tag it receives lands in the
 * extension object, and an instance without extension data encodes to zero bytes.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCPersonalGambleRaffleInfoNtf")]
    public class GCPersonalGambleRaffleInfoNtf : global::ProtoBuf.IExtensible
    {
        public GCPersonalGambleRaffleInfoNtf() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
