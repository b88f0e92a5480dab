/*
 * Carries a single result code on tag 1, named error_code rather than err_code, as an optional
 * unsigned varint for protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCClearInstanceAdventureCDAck")]
    public class GCClearInstanceAdventureCDAck : global::ProtoBuf.IExtensible
    {
        public GCClearInstanceAdventureCDAck() {}

        private uint _error_code;
        /// <summary>
        /// A zero value is skipped on write, and an absent tag reads as zero. The key byte is 0x08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
