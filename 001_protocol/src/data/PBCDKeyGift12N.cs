/*
 * Describes a message for protobuf-net with five fields numbered 1 to 5: a single string, a uint
 * count, a uint list, an optional PBLootReward and a list of PBCDKeyCondition entries. Fields 3 to
 * 5 match PBCDKeyGift121 in number, type and name. Field 2 differs: it is a string list in
 * PBCDKeyGift121 and a varint here. Data of one message therefore does not decode correctly as the
 * other.
 */
using System;
using System.Collections.Generic;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBCDKeyGift12N")]
    [Serializable]
    public partial class PBCDKeyGift12N : ProtoBuf.IExtensible
    {
        /// <summary>
        /// A single string, written as key 0x0A plus a length prefix. An empty value is skipped on
        /// write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }
        private string _key = "";

        /// <summary>
        /// With TwosComplement a uint becomes a plain varint, so num = 1 is written as the two
        /// bytes 0x10 0x01. num = 0 writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num
        {
            get
            {
                return _num;
            }
            set
            {
                _num = value;
            }
        }
        private uint _num = default(uint);

        /// <summary>
        /// Element values are not checked for range or uniqueness. The list keeps whatever the
        /// input or the caller adds.
        /// </summary>
        private readonly List<uint> _roles = new List<uint>();
        [global::ProtoBuf.ProtoMember(3, Name = @"roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> roles
        {
            get { return _roles; }
        }

        /// <summary>
        /// Null until assigned or decoded. When null, field 4 is absent from the output.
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
        /// Decoding into an instance that already has entries appends the new conditions after
        /// them.
        /// </summary>
        private readonly List<data.PBCDKeyCondition> _condition = new List<data.PBCDKeyCondition>();
        [global::ProtoBuf.ProtoMember(5, Name = @"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBCDKeyCondition> condition
        {
            get { return _condition; }
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds any field numbers beyond 1 to 5 found while reading, so they round-trip.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
