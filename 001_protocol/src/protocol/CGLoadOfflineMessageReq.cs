/*
 * Carries two optional unsigned values, timestamp and seq, in a protobuf-net message; both are
 * varint-encoded and each is left off the wire when zero.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLoadOfflineMessageReq")]
    public class CGLoadOfflineMessageReq : global::ProtoBuf.IExtensible
    {
        public CGLoadOfflineMessageReq() {}

        /// <summary>
        /// Field 1; a zero timestamp is the default, so it is not serialized and reads back as 0
        /// when absent.
        /// </summary>
        private uint _timestamp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Field 2 follows the same rule; for example 1 encodes in one byte and 200 in two.
        /// </summary>
        private uint _seq;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint seq
        {
            get { return _seq; }
            set { _seq = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
