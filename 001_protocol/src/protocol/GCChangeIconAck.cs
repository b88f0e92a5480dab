/*
 * Returns err_code on tag 1 and a string icon_url on tag 2 as a protobuf-net message.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeIconAck")]
    public class GCChangeIconAck : global::ProtoBuf.IExtensible
    {
        public GCChangeIconAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private string _icon_url = "";
        /// <summary>
        /// Starts as an empty string, not null, and keeps that value when tag 2 is absent. A value
        /// equal to that default is skipped on write. Otherwise protobuf-net writes it as UTF-8
        /// behind a length prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
