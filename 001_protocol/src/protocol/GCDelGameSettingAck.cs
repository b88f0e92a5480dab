/*
 * Describes a protobuf-net message that names only an optional error code, a varint under tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDelGameSettingAck")]
    public class GCDelGameSettingAck : global::ProtoBuf.IExtensible
    {
        public GCDelGameSettingAck() {}

        /// <summary>
        /// If err_code stays 0 and no extension data exists, the encoded message is empty, because
        /// the default value is skipped.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
