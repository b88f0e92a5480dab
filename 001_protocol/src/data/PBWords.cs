/*
 * A protobuf-net message with a nested PBUniqueId id at tag 1, followed by template_id, level and
 * exp as uint varints at tags 2 to 4. The fields are independent on the wire, and nothing here
 * ties level to exp or checks them against template_id.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWords")]
    public class PBWords : global::ProtoBuf.IExtensible
    {
        public PBWords() {}

        /// <summary>
        /// Null by default and skipped on write while null. Input without tag 1 leaves it null, so
        /// check it before reading server_id or the inner id.
        /// </summary>
        private data.PBUniqueId _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _template_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        /// <summary>
        /// level accepts any uint; this class applies no range.
        /// </summary>
        private uint _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Adding to exp past 4294967295 wraps to a small number in unchecked code and throws
        /// OverflowException in a checked context.
        /// </summary>
        private uint _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        /// <summary>
        /// Stores unknown input tags, created only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
