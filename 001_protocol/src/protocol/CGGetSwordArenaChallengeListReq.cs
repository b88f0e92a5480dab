/*
 * Declares no protobuf members, so sending it writes no content bytes; its only state is the
 * extension object, which holds any unrecognized fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetSwordArenaChallengeListReq")]
    public class CGGetSwordArenaChallengeListReq : global::ProtoBuf.IExtensible
    {
        public CGGetSwordArenaChallengeListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
