/*
 * Reply message returning an error code and a position value as two optional varint fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetLoginRaffleLootAck")]
    public class GCGetLoginRaffleLootAck : global::ProtoBuf.IExtensible
    {
        public GCGetLoginRaffleLootAck() {}

        private uint _err_code;
        /// <summary>
        /// Zero is the default and is not written, so a zero code and a missing one decode the
        /// same.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private uint _pos;
        /// <summary>
        /// Same rule as err_code: a pos of zero is dropped on write and restored as zero on read,
        /// so zero cannot be told apart from absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
          get { return _pos; }
          set { _pos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
