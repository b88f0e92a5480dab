/*
 * Defines an empty protobuf-net message contract; an instance carries no data of its own, only
 * unknown fields the library may keep through GetExtensionObject.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSignInReq")]
    public class CGSignInReq : global::ProtoBuf.IExtensible
    {
        public CGSignInReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
