/*
 * Has no data fields, so its only state is the extension object, which holds unknown fields read
 * from the wire and writes them out again.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetDateGiftInfoReq")]
    public class CGGetDateGiftInfoReq : global::ProtoBuf.IExtensible
    {
        public CGGetDateGiftInfoReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
