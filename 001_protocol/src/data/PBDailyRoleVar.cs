/*
 * Holds three uint fields as one protobuf-net message, numbered 1 to 3. All default to zero and
 * are left out of the output when zero. An all-zero instance with no stored unknown fields
 * therefore encodes to no bytes at all.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBDailyRoleVar")]
    [Serializable]
    public partial class PBDailyRoleVar : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Key 0x08 followed by the varint, so id 7 becomes 0x08 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        private uint _id = default(uint);

        /// <summary>
        /// Since zero is omitted, an explicit 0 and a missing field cannot be told apart after
        /// decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint val
        {
            get
            {
                return _val;
            }
            set
            {
                _val = value;
            }
        }
        private uint _val = default(uint);

        /// <summary>
        /// Key 0x18. Any value at or above 2^28 (268435456) needs five varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"last_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_reset_timestamp
        {
            get
            {
                return _last_reset_timestamp;
            }
            set
            {
                _last_reset_timestamp = value;
            }
        }
        private uint _last_reset_timestamp = default(uint);
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
