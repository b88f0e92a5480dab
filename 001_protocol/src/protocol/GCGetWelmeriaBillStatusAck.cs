/*
 * Reply message with an error code and a bill number, using the same layout and tags as the other
 * bill-status replies here.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGetWelmeriaBillStatusAck")]
    public class GCGetWelmeriaBillStatusAck : global::ProtoBuf.IExtensible
    {
        public GCGetWelmeriaBillStatusAck() {}

        private uint _err_code;
        /// <summary>
        /// Varint under tag 1, left off the wire when zero since zero is the default.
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
        /// The empty string is both the initial value and the DefaultValue, so an empty billno is
        /// not sent and a message without it decodes as empty rather than null.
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
