/*
 * A protobuf-net message that pairs a uint type at tag 1 with a nested PBUniqueId at tag 2, which
 * is written as a length-prefixed submessage.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUniqueIdPair")]
    public class PBUniqueIdPair : global::ProtoBuf.IExtensible
    {
        public PBUniqueIdPair() {}

        private uint _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Null by default and not written while null. After decoding input that lacks tag 2 it
        /// stays null, so callers must check it before reading its fields. If tag 2 appears twice,
        /// protobuf-net merges the second copy into the first.
        /// </summary>
        private data.PBUniqueId _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
