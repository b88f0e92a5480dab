/*
 * A request with no declared fields; decoding any payload only fills the extension store, and an
 * empty payload yields a default instance.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGBloodFightMopUpReq")]
    public class CGBloodFightMopUpReq : global::ProtoBuf.IExtensible
    {
        public CGBloodFightMopUpReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
