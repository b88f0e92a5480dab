/*
 * Reply message carrying a single error code, serialized with protobuf-net; fields read from the
 * wire that the class does not declare are kept in an extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGemSyntheticAck")]
    public class GCGemSyntheticAck : global::ProtoBuf.IExtensible
    {
        public GCGemSyntheticAck() {}

        private uint _err_code;
        /// <summary>
        /// Tag 1 is a varint. Because the default is zero, a zero code is never written, and a
        /// missing field reads back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
