/*
 * Reply message reporting an error code, a bill number and a gold amount under tags 1 to 3, with
 * undeclared fields kept in the extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetRechargeResultAck")]
    public class GCGetRechargeResultAck : global::ProtoBuf.IExtensible
    {
        public GCGetRechargeResultAck() {}

        private uint _err_code;
        /// <summary>
        /// Omitted on write when zero, its default.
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
        /// Defaults to the empty string on both the field and the attribute, so an absent billno
        /// reads back as empty, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string billno
        {
          get { return _billno; }
          set { _billno = value; }
        }

        private uint _gold;
        /// <summary>
        /// Unsigned varint; a gold of zero equals the default and is not written, so the reader
        /// sees zero whether it was sent or not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gold
        {
          get { return _gold; }
          set { _gold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
