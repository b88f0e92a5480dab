/*
 * Declares no fields, so the message is identified by its type alone. It serializes to an empty
 * body unless the extension store holds unknown fields read earlier.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightForceQuitNtf")]
    public class GCBloodFightForceQuitNtf : global::ProtoBuf.IExtensible
    {
        public GCBloodFightForceQuitNtf() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
