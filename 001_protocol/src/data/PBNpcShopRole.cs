/*
 * Contains no declared fields and serializes as an empty ProtoBuf message. Unknown fields survive
 * a round trip through the extension object.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNpcShopRole")]
    public class PBNpcShopRole : global::ProtoBuf.IExtensible
    {
        public PBNpcShopRole() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
