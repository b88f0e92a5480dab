/*
 * Protobuf-net message that nests a base activity record and adds plan fields: limit, reward
 * times, reward interval, a reward message and a repeated list of unsigned pairs. The plan fields
 * start at tag 11, leaving tags 2 to 10 unused; any such fields in incoming data land in the
 * extension object rather than being dropped. All scalars default to 0 and are omitted when zero,
 * and the nested messages stay null until set or read.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRechargeRewardPlanActivity")]
    public class PBRechargeRewardPlanActivity : global::ProtoBuf.IExtensible
    {
        public PBRechargeRewardPlanActivity() {}

        /// <summary>
        /// Field 1. It is null when absent, so the nested activity data must be checked before use.
        /// </summary>
        private data.PBBaseActivity _base_activity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }

        /// <summary>
        /// Tag 11 with varint type gives key byte 11 &lt;&lt; 3 = 88 (0x58). Tags up to 15 still
        /// fit in a one-byte key, while tag 16 and above need two.
        /// </summary>
        private uint _limit;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint limit
        {
            get { return _limit; }
            set { _limit = value; }
        }

        private uint _plan_reward_times;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"plan_reward_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint plan_reward_times
        {
            get { return _plan_reward_times; }
            set { _plan_reward_times = value; }
        }

        private uint _plan_reward_interval;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"plan_reward_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint plan_reward_interval
        {
            get { return _plan_reward_interval; }
            set { _plan_reward_interval = value; }
        }

        private data.PBLootReward _reward;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// Each pair is written as its own length-delimited item under tag 15. The list is never
        /// null, and decoding appends to it.
        /// </summary>
        private readonly List<data.PBUIntPair> _recharges = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"recharges", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> recharges
        {
            get { return _recharges; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
