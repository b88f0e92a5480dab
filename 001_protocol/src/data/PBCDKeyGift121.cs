/*
 * Bundles five fields for protobuf-net under field numbers 1 to 5: two string lists, a uint list,
 * an optional PBLootReward and a list of PBCDKeyCondition entries. The lists are created with the
 * object and exposed only through getters. Callers therefore fill them with Add rather than by
 * assignment.
 */
using System;
using System.Collections.Generic;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBCDKeyGift121")]
    [Serializable]
    public partial class PBCDKeyGift121 : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each string is its own length-delimited entry with key 0x0A. An empty string inside the
        /// list is still written, since the default-skipping rule applies only to single fields.
        /// </summary>
        private readonly List<string> _keys = new List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> keys
        {
            get { return _keys; }
        }

        private readonly List<string> _reward_keys = new List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"reward_keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> reward_keys
        {
            get { return _reward_keys; }
        }

        /// <summary>
        /// Unpacked varints with key 0x18 before each element, so three entries cost three key
        /// bytes on top of their values.
        /// </summary>
        private readonly List<uint> _roles = new List<uint>();
        [global::ProtoBuf.ProtoMember(3, Name = @"roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> roles
        {
            get { return _roles; }
        }

        /// <summary>
        /// Stays null unless a caller assigns it or field 4 is present in the input.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward loot_reward
        {
            get
            {
                return _loot_reward;
            }
            set
            {
                _loot_reward = value;
            }
        }
        private data.PBLootReward _loot_reward;

        /// <summary>
        /// Each condition is a nested message written as key 0x2A, its length, then its own fields.
        /// Nothing here checks for repeated key strings across entries.
        /// </summary>
        private readonly List<data.PBCDKeyCondition> _condition = new List<data.PBCDKeyCondition>();
        [global::ProtoBuf.ProtoMember(5, Name = @"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBCDKeyCondition> condition
        {
            get { return _condition; }
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields are stored here during decoding so they can be written back unchanged.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
