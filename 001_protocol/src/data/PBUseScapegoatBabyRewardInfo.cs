/*
 * A protobuf-net message that ties a role_id at tag 1 to a nested PBLootReward at tag 2.
 * PBWorldBossAllInfoDB holds a list of these at its tag 3.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUseScapegoatBabyRewardInfo")]
    public class PBUseScapegoatBabyRewardInfo : global::ProtoBuf.IExtensible
    {
        public PBUseScapegoatBabyRewardInfo() {}

        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// A reference field that is null until it is set or read. Nothing is written for tag 2
        /// while it is null, and decoded input without tag 2 leaves it null. The setter stores the
        /// given object itself, so later changes to that object show up here.
        /// </summary>
        private data.PBLootReward _loot_reward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }

        /// <summary>
        /// Keeps unknown input tags so that they survive a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
