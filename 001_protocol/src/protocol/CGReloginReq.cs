/*
 * Declares a protobuf-net message mixing strings and unsigned integers: platform_id, platform,
 * relogin_session and client as fields 1 to 4, then six device and network strings as fields 10 to
 * 15. Fields 10 to 15 carry the same numbers, names and types as in CGLoginReq, so the same values
 * encode identically in both messages. Each member is optional and is omitted while it holds its
 * default, an empty string or 0.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGReloginReq")]
    public class CGReloginReq : global::ProtoBuf.IExtensible
    {
        public CGReloginReq() {}

        /// <summary>
        /// Field 1, a length-prefixed string; an empty platform_id is not written, and a missing
        /// one reads back as empty.
        /// </summary>
        private string _platform_id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"platform_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform_id
        {
            get { return _platform_id; }
            set { _platform_id = value; }
        }

        /// <summary>
        /// Field 2, varint-encoded; for example platform 3 is sent as the tag byte 0x10 followed by
        /// 0x03, while 0 is omitted.
        /// </summary>
        private uint _platform;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        /// <summary>
        /// Field 3; starts empty, and only a non-empty session string is serialized.
        /// </summary>
        private string _relogin_session = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relogin_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string relogin_session
        {
            get { return _relogin_session; }
            set { _relogin_session = value; }
        }

        /// <summary>
        /// Field 4, with the same encoding and zero-default rule as platform.
        /// </summary>
        private uint _client;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// Numbering skips 5 through 9; wire numbers identify fields, so keep 10 to 15 unchanged to
        /// stay compatible with peers that decode this message.
        /// </summary>
        private string _mac = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mac", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mac
        {
            get { return _mac; }
            set { _mac = value; }
        }

        private string _imei = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string imei
        {
            get { return _imei; }
            set { _imei = value; }
        }

        private string _device = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device
        {
            get { return _device; }
            set { _device = value; }
        }

        private string _network = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"network", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string network
        {
            get { return _network; }
            set { _network = value; }
        }

        private string _imsi = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"imsi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string imsi
        {
            get { return _imsi; }
            set { _imsi = value; }
        }

        private string _tc = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"tc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tc
        {
            get { return _tc; }
            set { _tc = value; }
        }

        /// <summary>
        /// Created on demand by GetExtensionObject when createIfMissing is true; it keeps fields
        /// this contract does not know so they survive re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
