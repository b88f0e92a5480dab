/*
 * An empty request message with no fields; it serializes to zero bytes unless unknown fields were
 * kept from an earlier read.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGBloodFightChooseTreasureReq")]
    public class CGBloodFightChooseTreasureReq : global::ProtoBuf.IExtensible
    {
        public CGBloodFightChooseTreasureReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
