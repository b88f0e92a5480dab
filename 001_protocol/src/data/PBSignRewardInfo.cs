/*
 * Protobuf-net message with days, a loot_id and a rewarded flag. All three are optional and are
 * omitted when they hold their zero or false defaults.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSignRewardInfo")]
    public class PBSignRewardInfo : global::ProtoBuf.IExtensible
    {
        public PBSignRewardInfo() {}

        /// <summary>
        /// Shares its name with the list in PBSignIn, but here it is a single uint. The two are
        /// separate fields in separate messages.
        /// </summary>
        private uint _days;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint days
        {
            get { return _days; }
            set { _days = value; }
        }

        /// <summary>
        /// Varint field 2. 0 is omitted.
        /// </summary>
        private uint _loot_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint loot_id
        {
            get { return _loot_id; }
            set { _loot_id = value; }
        }

        /// <summary>
        /// False is the default and is not written, so only true appears on the wire, as key 0x18
        /// followed by 0x01.
        /// </summary>
        private bool _rewarded;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool rewarded
        {
            get { return _rewarded; }
            set { _rewarded = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
