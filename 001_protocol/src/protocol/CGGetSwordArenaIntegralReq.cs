/*
 * An empty protobuf contract: a fresh instance encodes to no bytes, and fields it does not declare
 * are kept in the extension object when it is read.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetSwordArenaIntegralReq")]
    public class CGGetSwordArenaIntegralReq : global::ProtoBuf.IExtensible
    {
        public CGGetSwordArenaIntegralReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
