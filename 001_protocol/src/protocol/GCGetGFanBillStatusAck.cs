/*
 * Reply message with an error code and a bill number, the same two-field layout as the other
 * bill-status replies here, encoded and decoded by protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetGFanBillStatusAck")]
    public class GCGetGFanBillStatusAck : global::ProtoBuf.IExtensible
    {
        public GCGetGFanBillStatusAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private string _billno = "";
        /// <summary>
        /// Starts as the empty string, matching its DefaultValue, so an empty billno is left off
        /// the wire and a missing one reads back as empty, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string billno
        {
          get { return _billno; }
          set { _billno = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily creates the unknown-field store, and only when asked with createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
