/*
 * Protobuf-net contract for a login activity: an optional PBBaseActivity plus four repeated lists,
 * namely rewards, reward_descs, per-role PBLoginActivityInfo records and per-role
 * PBLoginActivityRewards. The tags are spaced in groups (1, 11 and 12, 21, 31), and those numbers,
 * not member order, identify each field on the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLoginActivity")]
    [Serializable]
    public class PBLoginActivity : IExtensible
    {
        private PBBaseActivity _base_activity = null;
        private IExtension extensionObject;
        private readonly List<PBLootReward> _rewards = new List<PBLootReward>();
        private readonly List<string> _reward_descs = new List<string>();
        private readonly List<PBLoginActivityInfo> _infos = new List<PBLoginActivityInfo>();
        private readonly List<PBLoginActivityRewards> _role_rewards = new List<PBLoginActivityRewards>();

        public PBLoginActivity() { }

        /// <summary>
        /// This is null unless it is set or decoded, and the serializer writes nothing for it while
        /// it is null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"base_activity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }

        [ProtoMember(11, Name=@"rewards", DataFormat = DataFormat.Default)]
        public List<PBLootReward> rewards
        {
            get { return _rewards; }
        }

        /// <summary>
        /// This list is independent of rewards, and nothing here keeps the two the same length, so
        /// code that pairs them by index must check both counts.
        /// </summary>
        [ProtoMember(12, Name=@"reward_descs", DataFormat = DataFormat.Default)]
        public List<string> reward_descs
        {
            get { return _reward_descs; }
        }

        [ProtoMember(21, Name=@"infos", DataFormat = DataFormat.Default)]
        public List<PBLoginActivityInfo> infos
        {
            get { return _infos; }
        }

        /// <summary>
        /// This is a read-only list property, and decoding appends entries to this instance.
        /// </summary>
        [ProtoMember(31, Name=@"role_rewards", DataFormat = DataFormat.Default)]
        public List<PBLoginActivityRewards> role_rewards
        {
            get { return _role_rewards; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
