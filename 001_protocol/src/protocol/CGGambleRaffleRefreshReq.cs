/*
 * Request message with no declared fields; a default instance encodes to zero bytes.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGambleRaffleRefreshReq")]
    public class CGGambleRaffleRefreshReq : global::ProtoBuf.IExtensible
    {
        public CGGambleRaffleRefreshReq() {}

        /// <summary>
        /// Created on demand to carry tags this contract does not know.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
