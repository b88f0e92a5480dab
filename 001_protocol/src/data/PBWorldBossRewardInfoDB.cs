/*
 * A protobuf-net message with last_hurt_lootid and last_roleid at tags 1 and 2, three repeated
 * lists at tags 3 to 5, and monster_index at tag 6. The lists hold PBWorldBossTop10RewardInfoDB,
 * PBWorldBossTop10RankingInfo and PBWorldBossRoleHurt. It is nested as reward_info in
 * PBWorldBossInfoDB and as info in PBWorldBossRewardIDInfoDB. The lists are get-only, so decoding
 * into an existing instance appends instead of replacing.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossRewardInfoDB")]
    public class PBWorldBossRewardInfoDB : global::ProtoBuf.IExtensible
    {
        public PBWorldBossRewardInfoDB() {}

        private uint _last_hurt_lootid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_hurt_lootid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt_lootid
        {
            get { return _last_hurt_lootid; }
            set { _last_hurt_lootid = value; }
        }

        /// <summary>
        /// A uint that is omitted when 0, so a missing roleid reads back as 0.
        /// </summary>
        private uint _last_roleid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_roleid
        {
            get { return _last_roleid; }
            set { _last_roleid = value; }
        }

        /// <summary>
        /// Despite the name, nothing limits this list to ten entries. Each entry is written as its
        /// own submessage under tag 3.
        /// </summary>
        private readonly List<data.PBWorldBossTop10RewardInfoDB> _top_10_reward = new List<data.PBWorldBossTop10RewardInfoDB>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"top_10_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossTop10RewardInfoDB> top_10_reward
        {
            get { return _top_10_reward; }
        }

        /// <summary>
        /// Kept apart from top_10_reward, and nothing here pairs their entries by position.
        /// </summary>
        private readonly List<data.PBWorldBossTop10RankingInfo> _top10_ranking_info = new List<data.PBWorldBossTop10RankingInfo>();
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"top10_ranking_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossTop10RankingInfo> top10_ranking_info
        {
            get { return _top10_ranking_info; }
        }

        /// <summary>
        /// Has the same element type as PBWorldBossInfoDB.role_hurt. Adding an object from one list
        /// to the other shares that object instead of copying it.
        /// </summary>
        private readonly List<data.PBWorldBossRoleHurt> _role_hurt = new List<data.PBWorldBossRoleHurt>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role_hurt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossRoleHurt> role_hurt
        {
            get { return _role_hurt; }
        }

        /// <summary>
        /// Tag 6, a uint varint that is omitted when 0.
        /// </summary>
        private uint _monster_index;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"monster_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint monster_index
        {
            get { return _monster_index; }
            set { _monster_index = value; }
        }

        /// <summary>
        /// Stores undeclared input tags; it is created only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
