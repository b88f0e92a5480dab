/*
 * Protobuf-net message with an id, a numeric param and an established flag, all optional.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestTask")]
    public class PBQuestTask : global::ProtoBuf.IExtensible
    {
        public PBQuestTask() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint param
        {
            get { return _param; }
            set { _param = value; }
        }

        /// <summary>
        /// The bool is sent as a varint: true becomes key 0x18 followed by 0x01. False equals the
        /// default and is omitted, so an absent field and false read back the same.
        /// </summary>
        private bool _established;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"established", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool established
        {
            get { return _established; }
            set { _established = value; }
        }

        /// <summary>
        /// Protobuf-net creates this lazily, only when unknown fields arrive or when
        /// GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
