/*
 * Request message with no declared fields; an instance encodes to an empty payload unless unknown
 * tags kept in extensionObject are written back.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGCheckCurrentGmMakingUpGiftReq")]
    public class CGCheckCurrentGmMakingUpGiftReq : global::ProtoBuf.IExtensible
    {
        public CGCheckCurrentGmMakingUpGiftReq() {}

        /// <summary>
        /// Lazily created store for those unknown tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
