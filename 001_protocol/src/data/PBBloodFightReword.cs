/*
 * Wraps one optional PBLootReward message under field number 1 for protobuf-net, plus a store for
 * fields the class does not declare.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBBloodFightReword")]
    [Serializable]
    public partial class PBBloodFightReword : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null by default. protobuf-net writes nothing for a null here and, on read, fills it only
        /// if field 1 appears in the input.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"loot_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward loot_rewards
        {
            get
            {
                return _loot_rewards;
            }
            set
            {
                _loot_rewards = value;
            }
        }
        private data.PBLootReward _loot_rewards;
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
