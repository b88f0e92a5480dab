/*
 * A protobuf-net message of a prop_id and an unsigned value, both varints, at tags 1 and 2.
 * PBWarriorStringProp uses the same tag 1 id with a string value.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarriorIntProp")]
    public class PBWarriorIntProp : global::ProtoBuf.IExtensible
    {
        public PBWarriorIntProp() {}

        private uint _prop_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint prop_id
        {
            get { return _prop_id; }
            set { _prop_id = value; }
        }

        /// <summary>
        /// A uint cannot hold negative numbers. An unchecked cast of -1 stores 4294967295, which
        /// encodes as a five-byte varint, and a 0 is omitted on write.
        /// </summary>
        private uint _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Holds input tags other than 1 and 2; it is created lazily when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
