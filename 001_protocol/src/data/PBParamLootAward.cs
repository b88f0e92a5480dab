/*
 * Protobuf-net message holding two unsigned numbers, param_award_type under tag 1 and value under
 * tag 2.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBParamLootAward")]
    public class PBParamLootAward : global::ProtoBuf.IExtensible
    {
        public PBParamLootAward() {}

        private uint _param_award_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"param_award_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint param_award_type
        {
            get { return _param_award_type; }
            set { _param_award_type = value; }
        }

        /// <summary>
        /// Varint-encoded. Zero matches the default and is not written, so a receiver cannot tell
        /// an explicit 0 from an absent field. For example, value 300 is sent as key 0x10 followed
        /// by bytes 0xAC 0x02.
        /// </summary>
        private uint _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
