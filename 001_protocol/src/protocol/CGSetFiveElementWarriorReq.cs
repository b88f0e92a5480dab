/*
 * Defines a protobuf-net message with the same two fields and tags as CGSetFightWarriorReq, pos at
 * 1 and template_id at 2, so the encoded bytes have the same structure.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetFiveElementWarriorReq")]
    public class CGSetFiveElementWarriorReq : global::ProtoBuf.IExtensible
    {
        public CGSetFiveElementWarriorReq() {}

        private uint _pos;
        /// <summary>
        /// pos is a plain varint after tag byte 0x08. A pos of 0 equals the default and is skipped,
        /// so a reader cannot tell 0 from absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        private uint _template_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
