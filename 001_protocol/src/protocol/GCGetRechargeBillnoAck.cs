/*
 * Reply message returning an error code, a bill number and a pay id under tags 1 to 3, each
 * optional and skipped on write when equal to its default.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGetRechargeBillnoAck")]
    public class GCGetRechargeBillnoAck : global::ProtoBuf.IExtensible
    {
        public GCGetRechargeBillnoAck() {}

        private uint _err_code;
        /// <summary>
        /// Zero is the default, so a zero code is not serialized.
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
        /// The empty string matches the DefaultValue, so an empty billno is omitted and a missing
        /// one decodes as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string billno
        {
          get { return _billno; }
          set { _billno = value; }
        }

        private uint _pay_id;
        /// <summary>
        /// Varint under tag 3 with a zero default, so a pay_id of zero is not sent and cannot be
        /// told apart from an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pay_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pay_id
        {
          get { return _pay_id; }
          set { _pay_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
