/*
 * Has no declared members and serializes to an empty ProtoBuf message. Fields from the wire that
 * it does not know are held in the extension object and round-tripped.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleConfigUnitDB")]
    public class PBGambleRaffleConfigUnitDB : global::ProtoBuf.IExtensible
    {
        public PBGambleRaffleConfigUnitDB() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
