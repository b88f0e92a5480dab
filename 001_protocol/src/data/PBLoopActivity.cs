/*
 * Protobuf-net contract for a loop activity: an optional PBBaseActivity under tag 1, then a limit,
 * a repeated list of PBUIntPair statistics, an optional single PBLootReward and a reward
 * description under tags 11 to 14. It carries data only. Declaration order differs from tag order
 * (reward is tag 13, reward_desc is tag 14), which does no harm because the tag identifies each
 * field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLoopActivity")]
    [Serializable]
    public class PBLoopActivity : IExtensible
    {
        private PBBaseActivity _base_activity = null;
        private uint _limit;
        private readonly List<PBUIntPair> _statistics = new List<PBUIntPair>();
        private string _reward_desc = "";
        private PBLootReward _reward = null;
        private IExtension extensionObject;

        public PBLoopActivity() { }

        [ProtoMember(1, IsRequired = false, Name = @"base_activity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"limit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint limit
        {
            get { return _limit; }
            set { _limit = value; }
        }

        /// <summary>
        /// Each PBUIntPair is written as its own tag-12 entry, and the list keeps wire order and
        /// may hold duplicate entries.
        /// </summary>
        [ProtoMember(12, Name = @"statistics", DataFormat = DataFormat.Default)]
        public List<PBUIntPair> statistics
        {
            get { return _statistics; }
        }

        /// <summary>
        /// This is null when absent, so check it before reading its lists.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(13, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default)]
        public PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        [DefaultValue("")]
        [ProtoMember(14, IsRequired = false, Name = @"reward_desc", DataFormat = DataFormat.Default)]
        public string reward_desc
        {
            get { return _reward_desc; }
            set { _reward_desc = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
