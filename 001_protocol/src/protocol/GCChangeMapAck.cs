/*
 * Reports five optional unsigned varints, err_code, map, x, y and map_param, on tags 1 to 5 of a
 * protobuf-net message. Each reads as zero when absent and is omitted when zero. A receiver
 * therefore sees zero for x or y whether the sender wrote zero or nothing.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeMapAck")]
    public class GCChangeMapAck : global::ProtoBuf.IExtensible
    {
        public GCChangeMapAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private uint _map;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint map
        {
            get { return _map; }
            set { _map = value; }
        }

        private uint _x;
        /// <summary>
        /// As a uint, x cannot hold a negative value. An int of -1 cast in unchecked wraps to
        /// 4294967295, which takes five varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint x
        {
            get { return _x; }
            set { _x = value; }
        }

        private uint _y;
        /// <summary>
        /// Same encoding as x, on tag 4, with key byte (4 &lt;&lt; 3) | 0 = 32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint y
        {
            get { return _y; }
            set { _y = value; }
        }

        private uint _map_param;
        /// <summary>
        /// The key byte for tag 5 is 40. Values up to 127 fit in one more byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"map_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint map_param
        {
            get { return _map_param; }
            set { _map_param = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
