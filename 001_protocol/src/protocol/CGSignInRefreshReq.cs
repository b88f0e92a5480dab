/*
 * Defines a protobuf-net message with no declared fields. It encodes to no bytes except any
 * unknown fields retained in its extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSignInRefreshReq")]
    public class CGSignInRefreshReq : global::ProtoBuf.IExtensible
    {
        public CGSignInRefreshReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
