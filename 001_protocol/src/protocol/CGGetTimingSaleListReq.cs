/*
 * Has no fields, so its wire form is empty unless unknown fields were kept in the extension object
 * during an earlier decode.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetTimingSaleListReq")]
    public class CGGetTimingSaleListReq : global::ProtoBuf.IExtensible
    {
        public CGGetTimingSaleListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
