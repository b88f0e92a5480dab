/*
 * Declares a protobuf-net message with no members of its own; serializing it yields an empty
 * payload unless unknown fields were captured earlier.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGOnlineRewardReq")]
    public class CGOnlineRewardReq : global::ProtoBuf.IExtensible
    {
        public CGOnlineRewardReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
