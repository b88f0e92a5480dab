/*
 * Stores five uint fields and one optional PBLootReward message for protobuf-net, under field
 * numbers 1 to 6. Each property simply reads or writes its backing field, and nothing ties the
 * values together. Any consistency between them is left to the code that fills this message. Zero
 * uints and a null reward are left out of the encoded bytes.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBConsecrate")]
    [Serializable]
    public partial class PBConsecrate : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Varint after key 0x08. A value of 1000 takes two bytes, 0xE8 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"consecrate_tmpl_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint consecrate_tmpl_id
        {
            get
            {
                return _consecrate_tmpl_id;
            }
            set
            {
                _consecrate_tmpl_id = value;
            }
        }
        private uint _consecrate_tmpl_id = default(uint);

        /// <summary>
        /// Key byte 0x10. Values up to 127 fit in one byte after it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consecrate_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint consecrate_days
        {
            get
            {
                return _consecrate_days;
            }
            set
            {
                _consecrate_days = value;
            }
        }
        private uint _consecrate_days = default(uint);

        /// <summary>
        /// A uint, so any value stored here must fit in 32 unsigned bits. Zero is the default and
        /// is not written, which makes a stored 0 look the same as a value never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"last_consecrate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_consecrate_time
        {
            get
            {
                return _last_consecrate_time;
            }
            set
            {
                _last_consecrate_time = value;
            }
        }
        private uint _last_consecrate_time = default(uint);

        /// <summary>
        /// Key byte 0x20. The property accepts any uint, and nothing here checks it against a
        /// range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sign_tmpl_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sign_tmpl_index
        {
            get
            {
                return _sign_tmpl_index;
            }
            set
            {
                _sign_tmpl_index = value;
            }
        }
        private uint _sign_tmpl_index = default(uint);

        /// <summary>
        /// Key byte 0x28. Like field 3, it is omitted when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"last_sign_reward_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_sign_reward_time
        {
            get
            {
                return _last_sign_reward_time;
            }
            set
            {
                _last_sign_reward_time = value;
            }
        }
        private uint _last_sign_reward_time = default(uint);

        /// <summary>
        /// Nested message with key 0x32 (field 6, wire type 2). Assigning replaces the object
        /// reference. Decoding into an instance that already holds a message merges the incoming
        /// fields into that existing object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sign_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward sign_reward
        {
            get
            {
                return _sign_reward;
            }
            set
            {
                _sign_reward = value;
            }
        }
        private data.PBLootReward _sign_reward;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps unknown fields read with this message so that re-serializing does not lose them.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
