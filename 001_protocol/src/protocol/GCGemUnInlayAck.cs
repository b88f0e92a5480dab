/*
 * Reply message pairing an error code (tag 1) with a nested unique-id message (tag 2), both
 * optional on the wire and both mapped by protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGemUnInlayAck")]
    public class GCGemUnInlayAck : global::ProtoBuf.IExtensible
    {
        public GCGemUnInlayAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private data.PBUniqueId _id;
        /// <summary>
        /// Sub-message with a null default: when the sender leaves it unset nothing is written, so
        /// a reader must expect id to be null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBUniqueId id
        {
          get { return _id; }
          set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the store for unrecognized fields, creating it only when createIfMissing is
        /// true, so fields this class does not declare survive a read and write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
