/*
 * Defines a protobuf-net contract for a relogin reply. It carries an unsigned error code at field
 * 1 and a session string at field 2. Each field is optional and is left out of the output while it
 * equals its default (0 or ""). Fields the contract does not declare are kept in an extension
 * object so they can be written out again.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCReloginAck")]
    public class GCReloginAck : global::ProtoBuf.IExtensible
    {
        public GCReloginAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private string _relogin_session = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"relogin_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string relogin_session
        {
            get { return _relogin_session; }
            set { _relogin_session = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store is created on first use, and only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
