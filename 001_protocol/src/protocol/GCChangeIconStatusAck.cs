/*
 * Returns err_code, a bool suc and a string icon_url on tags 1 to 3 for protobuf-net. Each is
 * optional, and each is skipped on write when it equals its default.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeIconStatusAck")]
    public class GCChangeIconStatusAck : global::ProtoBuf.IExtensible
    {
        public GCChangeIconStatusAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private bool _suc;
        /// <summary>
        /// Encoded as varint 1 when true. False is the default and is not sent, so a missing field
        /// reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"suc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool suc
        {
            get { return _suc; }
            set { _suc = value; }
        }

        private string _icon_url = "";
        /// <summary>
        /// An empty string by initializer, so it is not null after a read that lacks tag 3. It can
        /// still become null through the setter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon_url
        {
            get { return _icon_url; }
            set { _icon_url = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
