/*
 * Request message with type on tag 1 and equality_id on tag 2, both uints.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFragmentComposeReq")]
    public class CGFragmentComposeReq : global::ProtoBuf.IExtensible
    {
        public CGFragmentComposeReq() {}

        private uint _type;
        /// <summary>
        /// Varint; omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private uint _equality_id;
        /// <summary>
        /// Encoded separately from type: type 1 with equality_id 20 gives 08 01 10 14, and either
        /// tag vanishes when its value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equality_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint equality_id
        {
            get { return _equality_id; }
            set { _equality_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
