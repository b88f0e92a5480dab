/*
 * Reply message whose only declared field is an error code; other fields present on the wire are
 * kept through the extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetDateGiftInfoAck")]
    public class GCGetDateGiftInfoAck : global::ProtoBuf.IExtensible
    {
        public GCGetDateGiftInfoAck() {}

        private uint _err_code;
        /// <summary>
        /// Encoded as a varint under tag 1 and omitted when zero, the default, so zero and missing
        /// decode alike.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
