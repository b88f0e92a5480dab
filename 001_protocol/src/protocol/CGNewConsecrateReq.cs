/*
 * A field-less protobuf-net message, so its encoded form is zero bytes apart from any unknown
 * fields preserved through the extension store.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGNewConsecrateReq")]
    public class CGNewConsecrateReq : global::ProtoBuf.IExtensible
    {
        public CGNewConsecrateReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
