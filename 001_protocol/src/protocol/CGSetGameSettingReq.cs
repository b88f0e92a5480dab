/*
 * Defines a protobuf-net message keyed by id that carries a number in int_val and text in str_val;
 * each field is optional on the wire.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetGameSettingReq")]
    public class CGSetGameSettingReq : global::ProtoBuf.IExtensible
    {
        public CGSetGameSettingReq() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _int_val;
        /// <summary>
        /// int_val is a uint, so it holds 0 to 4294967295 and encodes as a varint after tag byte
        /// 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"int_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint int_val
        {
            get { return _int_val; }
            set { _int_val = value; }
        }

        /// <summary>
        /// Initialized to match the DefaultValue below, so a decoded message lacking field 3 holds
        /// "" rather than null; as a length-delimited string it follows tag byte 0x1A.
        /// </summary>
        private string _str_val = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string str_val
        {
            get { return _str_val; }
            set { _str_val = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
