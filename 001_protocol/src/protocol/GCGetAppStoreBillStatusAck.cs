/*
 * Reply message returning an error code and a bill number; both fields are optional and are left
 * off the wire when they equal their defaults.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGetAppStoreBillStatusAck")]
    public class GCGetAppStoreBillStatusAck : global::ProtoBuf.IExtensible
    {
        public GCGetAppStoreBillStatusAck() {}

        private uint _err_code;
        /// <summary>
        /// The tag numbers are the wire contract, so changing 1 or 2 breaks decoding on the other
        /// side.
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
        /// The initializer and the DefaultValue both use the empty string, so an empty billno is
        /// not sent and a message without tag 2 reads back as empty rather than null.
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
