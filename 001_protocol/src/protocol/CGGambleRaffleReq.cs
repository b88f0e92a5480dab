/*
 * Request message without declared fields; only unknown tags captured on decode are written back
 * when it is re-encoded.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGambleRaffleReq")]
    public class CGGambleRaffleReq : global::ProtoBuf.IExtensible
    {
        public CGGambleRaffleReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
