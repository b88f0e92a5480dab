/*
 * Has no declared fields, so as a ProtoBuf message it is empty. Unrecognized fields read from the
 * wire are stored in the extension object and written out again.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGmMakingUpToServerGiftParamItem")]
    public class PBGmMakingUpToServerGiftParamItem : global::ProtoBuf.IExtensible
    {
        public PBGmMakingUpToServerGiftParamItem() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
