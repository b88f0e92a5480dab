/*
 * Reply message with an error code and a bill number, mapped to protobuf tags 1 and 2.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGetOtherBillStatusAck")]
    public class GCGetOtherBillStatusAck : global::ProtoBuf.IExtensible
    {
        public GCGetOtherBillStatusAck() {}

        private uint _err_code;
        /// <summary>
        /// Encoded as a varint; because zero is the declared default, it is left off the wire and
        /// comes back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private string _billno = "";
        /// <summary>
        /// Both the field initializer and DefaultValue are the empty string, so a message without
        /// tag 2 decodes with an empty billno, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string billno
        {
          get { return _billno; }
          set { _billno = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
