/*
 * Protobuf-net record with five unsigned header numbers (type, sub_type, time_stamp, seq, sender)
 * in tags 1 to 5 and a nested message in tag 6. Every field is optional, so any subset may be
 * present; missing numbers read back as 0 and a missing msg as null. Tag numbers, not property
 * names, identify fields on the wire, so renaming a property is harmless but renumbering breaks
 * stored or sent data.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPrivateMessageDB")]
    public class PBPrivateMessageDB : global::ProtoBuf.IExtensible
    {
        public PBPrivateMessageDB() {}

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

        private uint _time_stamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_stamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint time_stamp
        {
            get { return _time_stamp; }
            set { _time_stamp = value; }
        }

        /// <summary>
        /// The value is only carried here; nothing in this class assigns or orders seq values.
        /// </summary>
        private uint _seq;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint seq
        {
            get { return _seq; }
            set { _seq = value; }
        }

        private uint _sender;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        /// <summary>
        /// Field 6 is length-delimited. When it is absent the property stays null, so callers
        /// should test it before reading it.
        /// </summary>
        private data.PBMessageDB _msg;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBMessageDB msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare, so data written with a larger
        /// schema survives a read-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
