/*
 * Carries no declared fields and encodes as an empty ProtoBuf message. Any incoming fields are
 * preserved through the extension object for re-encoding.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGrowGiftProcess")]
    public class PBGrowGiftProcess : global::ProtoBuf.IExtensible
    {
        public PBGrowGiftProcess() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
