/*
 * A protobuf-net message of two uint loot ids: last_hurt_lootid at tag 1 and top_10_reward_lootid
 * at tag 2. Tag 1 has the same name and type as tag 1 of PBWorldBossRewardInfoDB, but tag 2 there
 * is last_roleid, so the two messages do not share a layout beyond tag 1.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossReward")]
    public class PBWorldBossReward : global::ProtoBuf.IExtensible
    {
        public PBWorldBossReward() {}

        private uint _last_hurt_lootid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_hurt_lootid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt_lootid
        {
            get { return _last_hurt_lootid; }
            set { _last_hurt_lootid = value; }
        }

        /// <summary>
        /// A 0 is omitted on write, so a reader cannot tell an unset id from an id of 0.
        /// </summary>
        private uint _top_10_reward_lootid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"top_10_reward_lootid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint top_10_reward_lootid
        {
            get { return _top_10_reward_lootid; }
            set { _top_10_reward_lootid = value; }
        }

        /// <summary>
        /// Keeps undeclared tags; it is created only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
