/*
 * Returns err_code on tag 1 and a string old_voice_name on tag 2 as a protobuf-net message.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeSignatureAck")]
    public class GCChangeSignatureAck : global::ProtoBuf.IExtensible
    {
        public GCChangeSignatureAck() {}

        private uint _err_code;
        /// <summary>
        /// A zero code is not written and reads back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private string _old_voice_name = "";
        /// <summary>
        /// Starts empty rather than null and keeps that value when tag 2 is absent. Reading it
        /// needs no null check unless a caller assigns null through the setter. An empty value is
        /// skipped on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_voice_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string old_voice_name
        {
            get { return _old_voice_name; }
            set { _old_voice_name = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
