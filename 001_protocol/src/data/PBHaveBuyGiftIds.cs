/*
 * Declares no members beyond the extension store, so only unknown fields kept in the extension
 * object travel with it.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHaveBuyGiftIds")]
    public class PBHaveBuyGiftIds : global::ProtoBuf.IExtensible
    {
        public PBHaveBuyGiftIds() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
