/*
 * Carries two unsigned integers, id (field 1) and level (field 2), as a ProtoBuf message with
 * plain get/set properties and no validation.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAcupoint")]
    public class PBAcupoint : global::ProtoBuf.IExtensible
    {
        public PBAcupoint() {}

        private uint _id;
        /// <summary>
        /// TwosComplement encodes each uint as a plain varint. A value of 0 matches DefaultValue
        /// and is skipped on encode; it reads back as 0 only because absent fields keep the
        /// default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
