/*
 * Reports the outcome as four optional unsigned varint fields, err_code, index, chosen_buff and
 * consume_stars, tagged 1 to 4 for protobuf-net. Each defaults to zero, and a zero value is
 * omitted when written. After reading, an absent field and an explicit zero therefore look the
 * same.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightChooseBuffAck")]
    public class GCBloodFightChooseBuffAck : global::ProtoBuf.IExtensible
    {
        public GCBloodFightChooseBuffAck() {}

        private uint _err_code;
        /// <summary>
        /// The field key is (1 &lt;&lt; 3) | 0 = 8, one byte. Values below 128 take one more byte,
        /// and 300 takes two, since varints carry seven bits per byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private uint _index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private uint _chosen_buff;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chosen_buff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint chosen_buff
        {
            get { return _chosen_buff; }
            set { _chosen_buff = value; }
        }

        private uint _consume_stars;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"consume_stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint consume_stars
        {
            get { return _consume_stars; }
            set { _consume_stars = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare. It starts null and is created only
        /// when protobuf-net asks with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
