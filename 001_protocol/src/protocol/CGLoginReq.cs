/*
 * Declares a protobuf-net message of seven optional strings, with info as field 1 and six device
 * and network strings as fields 10 through 15. Every string starts out empty, and an empty string
 * matches the declared default, so only non-empty values are written. Unknown fields read from the
 * wire are kept in the extension store and written back out.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLoginReq")]
    public class CGLoginReq : global::ProtoBuf.IExtensible
    {
        public CGLoginReq() {}

        /// <summary>
        /// Field 1, written length-prefixed as UTF-8; starting at "" rather than null means a new
        /// instance returns an empty string.
        /// </summary>
        private string _info = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Numbering jumps from 1 to 10; fields 2 through 9 are unused in this contract, and the
        /// numbers, not the names, identify each value on the wire, so they must not be reassigned.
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
        /// Holds unknown fields captured during deserialization; it is created on demand when
        /// GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
