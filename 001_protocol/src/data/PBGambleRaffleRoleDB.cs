/*
 * Defines an empty ProtoBuf contract with no declared fields. Whatever fields arrive on decode are
 * kept only through the extension object and re-emitted on encode.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleRoleDB")]
    public class PBGambleRaffleRoleDB : global::ProtoBuf.IExtensible
    {
        public PBGambleRaffleRoleDB() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
