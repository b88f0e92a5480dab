/*
 * Protobuf-net contract that ties a role_id to a repeated list of PBLootReward entries;
 * PBLoginActivity.role_rewards collects these.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLoginActivityRewards")]
    [Serializable]
    public class PBLoginActivityRewards : IExtensible
    {
        private uint _role_id;
        private IExtension extensionObject;
        private readonly List<PBLootReward> _rewards = new List<PBLootReward>();

        public PBLoginActivityRewards() { }

        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// This list is getter-only, and protobuf-net appends decoded rewards into it. Merging a
        /// second message into an existing instance therefore adds to the current entries instead
        /// of replacing them.
        /// </summary>
        [ProtoMember(2, Name = @"rewards", DataFormat = DataFormat.Default)]
        public List<PBLootReward> rewards
        {
            get { return _rewards; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
