/*
 * A protobuf-net message of three uint varints, server_id, server_init_time and id, at tags 1 to
 * 3. PBUniqueIdPair and PBWords nest it as their id field. Each field is optional with a default
 * of 0, and any field equal to 0 is left out of the output.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUniqueId")]
    public class PBUniqueId : global::ProtoBuf.IExtensible
    {
        public PBUniqueId() {}

        private uint _server_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint server_id
        {
            get { return _server_id; }
            set { _server_id = value; }
        }

        /// <summary>
        /// A varint grows with its value. A value below 128 takes one byte, while one near 2^32
        /// takes five, and each field also costs one key byte.
        /// </summary>
        private uint _server_init_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_init_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint server_init_time
        {
            get { return _server_init_time; }
            set { _server_init_time = value; }
        }

        /// <summary>
        /// The class does not override Equals, so two PBUniqueId objects with equal fields are
        /// equal only when compared field by field.
        /// </summary>
        private uint _id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Stores input tags other than 1 to 3 so that they round-trip. It is created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
