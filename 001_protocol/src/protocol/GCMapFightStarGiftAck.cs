/*
 * Carries an optional error code (tag 1), a gift_id (tag 2) and a nested data.PBLootReward (tag 3)
 * in a protobuf-net message, together with an extension slot.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCMapFightStarGiftAck")]
    public class GCMapFightStarGiftAck : global::ProtoBuf.IExtensible
    {
        public GCMapFightStarGiftAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary>
        /// Written as a varint under tag 2. GCMapFightStarGiftNtf has a field with the same name
        /// under tag 1 instead, so the two messages are not interchangeable on the wire.
        /// </summary>
        private uint _gift_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gift_id
        {
            get { return _gift_id; }
            set { _gift_id = value; }
        }

        /// <summary>
        /// Null until tag 3 is decoded. The nested message is read as a length-delimited block.
        /// </summary>
        private data.PBLootReward _loot_reward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
