/*
 * Request message with no declared fields; the type alone carries the request, and any unknown
 * tags received are held in extensionObject.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGainstReq")]
    public class CGGainstReq : global::ProtoBuf.IExtensible
    {
        public CGGainstReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
