/*
 * Declares a protobuf-net message with no data members; only fields unknown to this contract, held
 * in the extension store, can appear when it is serialized.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGNewConsecrateInfoReq")]
    public class CGNewConsecrateInfoReq : global::ProtoBuf.IExtensible
    {
        public CGNewConsecrateInfoReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
