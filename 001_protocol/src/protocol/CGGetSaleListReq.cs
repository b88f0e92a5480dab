/*
 * Declares no fields, so only extension data, created on demand through GetExtensionObject, can
 * give this message any bytes on the wire.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetSaleListReq")]
    public class CGGetSaleListReq : global::ProtoBuf.IExtensible
    {
        public CGGetSaleListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
