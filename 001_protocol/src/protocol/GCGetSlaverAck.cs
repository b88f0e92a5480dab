/*
 * Reply message returning an error code and a result value as two optional varint fields under
 * tags 1 and 2.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetSlaverAck")]
    public class GCGetSlaverAck : global::ProtoBuf.IExtensible
    {
        public GCGetSlaverAck() {}

        private uint _err_code;
        /// <summary>
        /// Zero is the default, so a zero code is not written and decodes as zero when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private uint _result;
        /// <summary>
        /// Separate from err_code. A zero result is likewise dropped on write, so readers see zero
        /// both for a sent zero and for a missing field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint result
        {
          get { return _result; }
          set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
