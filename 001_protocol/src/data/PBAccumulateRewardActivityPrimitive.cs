/*
 * Protobuf message for one reward tier: an id, a limit, a loot reward and its description at tags
 * 1 to 4, with unknown fields kept in the extension object. PBAccumulateActivitie carries a list
 * of these at its tag 11.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAccumulateRewardActivityPrimitive")]
    public class PBAccumulateRewardActivityPrimitive : global::ProtoBuf.IExtensible
    {
        public PBAccumulateRewardActivityPrimitive() {}

        /// <summary>
        /// id and limit are unsigned varints. A 0 is omitted on write and is what a fresh instance
        /// holds, so an id of 0 cannot be told apart from an unset id.
        /// </summary>
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _limit;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint limit
        {
            get { return _limit; }
            set { _limit = value; }
        }

        /// <summary>
        /// Null until assigned; a tier read without a reward field keeps null.
        /// </summary>
        private data.PBLootReward _reward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, and an empty value is not written.
        /// </summary>
        private string _reward_desc = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reward_desc
        {
            get { return _reward_desc; }
            set { _reward_desc = value; }
        }

        /// <summary>
        /// Holds unknown fields read from the wire so they go back out when this object is
        /// serialized; it is created only when asked for with createIfMissing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
