/*
 * Describes a protobuf-net message with nine optional fields: the varints type, sub_type, sender,
 * target, timestamp, seq and vip, a nested data.PBMessageDB, and a nick string. Each field is
 * matched by its tag, 1 through 9, so reordering the properties changes nothing on the wire, while
 * renumbering a tag breaks decoding. Values equal to their declared default are skipped when
 * serializing.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRecvMessageNtf")]
    public class GCRecvMessageNtf : global::ProtoBuf.IExtensible
    {
        public GCRecvMessageNtf() {}

        /// <summary>
        /// Tags 1 and 2 are read independently. A missing sub_type decodes as 0, exactly like an
        /// explicit 0.
        /// </summary>
        private uint _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private uint _sub_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sub_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sub_type
        {
            get { return _sub_type; }
            set { _sub_type = value; }
        }

        /// <summary>
        /// An unsigned varint. A value such as 300 takes two bytes, because each varint byte
        /// carries seven bits of value.
        /// </summary>
        private uint _sender;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        private uint _target;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint target
        {
            get { return _target; }
            set { _target = value; }
        }

        /// <summary>
        /// Stored as a uint, so it can hold values from 0 to 4294967295. The varint encoding of a
        /// large value takes up to five bytes.
        /// </summary>
        private uint _timestamp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// A plain varint under tag 6. Nothing in this class checks or orders it.
        /// </summary>
        private uint _seq;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint seq
        {
            get { return _seq; }
            set { _seq = value; }
        }

        /// <summary>
        /// Null when tag 7 is absent. Otherwise it holds a length-delimited sub-message decoded by
        /// the data.PBMessageDB contract.
        /// </summary>
        private data.PBMessageDB _message;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBMessageDB message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Starts as an empty string, so a message decoded without tag 8 yields empty text rather
        /// than null. An empty value matches the default and is not written.
        /// </summary>
        private string _nick = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nick
        {
            get { return _nick; }
            set { _nick = value; }
        }

        private uint _vip;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint vip
        {
            get { return _vip; }
            set { _vip = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
