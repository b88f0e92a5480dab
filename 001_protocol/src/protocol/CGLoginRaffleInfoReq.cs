/*
 * An empty protobuf-net message: it has no members, so it serializes to zero bytes unless unknown
 * fields were kept from an earlier read.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLoginRaffleInfoReq")]
    public class CGLoginRaffleInfoReq : global::ProtoBuf.IExtensible
    {
        public CGLoginRaffleInfoReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
