/*
 * Defines no members, so the encoded message is empty; any unknown fields received are held by the
 * extension object, which is created only when requested.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetWorldBossRoleInfoReq")]
    public class CGGetWorldBossRoleInfoReq : global::ProtoBuf.IExtensible
    {
        public CGGetWorldBossRoleInfoReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
