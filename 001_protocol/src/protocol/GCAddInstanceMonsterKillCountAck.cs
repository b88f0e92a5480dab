/*
 * Defines a protobuf-net message holding an error_code together with an instance_type, both
 * unsigned varints at tags 1 and 2.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddInstanceMonsterKillCountAck")]
    public class GCAddInstanceMonsterKillCountAck : global::ProtoBuf.IExtensible
    {
        public GCAddInstanceMonsterKillCountAck() {}

        private uint _error_code;
        /// <summary>
        /// An error_code of 0 equals the declared default and is not written. A message with
        /// error_code 0 therefore encodes to no bytes unless instance_type is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        private uint _instance_type;
        /// <summary>
        /// instance_type follows tag byte 0x10; a value of 3 encodes as 10 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instance_type
        {
            get { return _instance_type; }
            set { _instance_type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
