/*
 * Carries no fields, so a new instance encodes to nothing; unknown fields read during decoding are
 * stored in the extension object and written back.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRechargeOptionListReq")]
    public class CGGetRechargeOptionListReq : global::ProtoBuf.IExtensible
    {
        public CGGetRechargeOptionListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
