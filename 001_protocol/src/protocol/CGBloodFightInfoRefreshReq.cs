/*
 * A request with no fields, so it carries meaning only by being sent; any extra fields received
 * are held in the extension store and written again on send.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGBloodFightInfoRefreshReq")]
    public class CGBloodFightInfoRefreshReq : global::ProtoBuf.IExtensible
    {
        public CGBloodFightInfoRefreshReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
