/*
 * Declares no fields of its own, so it encodes as an empty ProtoBuf message. Any fields found
 * while decoding go into the lazily created extension object and are written back on encode.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActivityInfoUnitDB")]
    public class PBActivityInfoUnitDB : global::ProtoBuf.IExtensible
    {
        public PBActivityInfoUnitDB() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
