/*
 * Carries one row of ranking data as eight optional fields for protobuf-net: seven uints and one
 * string, numbered 1 to 8. PBBloodFightRank holds lists of these rows. Every field falls back to
 * zero or an empty string when it is absent from the input. A decoded row therefore has no null
 * here unless a caller assigns one.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBBloodFightRankItem")]
    [Serializable]
    public partial class PBBloodFightRankItem : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Varint encoding makes small values cheap. 127 fits in one byte after the key, 300 takes
        /// two (0xAC 0x02), and the largest uint, 4294967295, takes five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get
            {
                return _role_id;
            }
            set
            {
                _role_id = value;
            }
        }
        private uint _role_id = default(uint);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }
        private uint _level = default(uint);

        /// <summary>
        /// Written as key byte 0x1A (field 3, wire type 2), then the UTF-8 byte count, then the
        /// bytes. An empty string equals the declared default and is omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nick
        {
            get
            {
                return _nick;
            }
            set
            {
                _nick = value;
            }
        }
        /// <summary>
        /// Starts empty rather than null, so an unset value reads as empty. Assigning null is
        /// accepted, and the field is then left out when written.
        /// </summary>
        private string _nick = "";

        /// <summary>
        /// Like the other uint fields here, a stored 0 is never written. A receiver cannot tell an
        /// explicit 0 from a field that was never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"final_spot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint final_spot
        {
            get
            {
                return _final_spot;
            }
            set
            {
                _final_spot = value;
            }
        }
        private uint _final_spot = default(uint);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"final_stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint final_stars
        {
            get
            {
                return _final_stars;
            }
            set
            {
                _final_stars = value;
            }
        }
        private uint _final_stars = default(uint);

        /// <summary>
        /// Key byte 0x30. Values up to 127 cost one byte after it, and values up to 16383 cost two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"continue_on_board_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint continue_on_board_times
        {
            get
            {
                return _continue_on_board_times;
            }
            set
            {
                _continue_on_board_times = value;
            }
        }
        private uint _continue_on_board_times = default(uint);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                _timestamp = value;
            }
        }
        private uint _timestamp = default(uint);

        /// <summary>
        /// Field numbers 1 to 15 take a single key byte. Here 8 gives (8 &lt;&lt; 3) | 0 = 64, or
        /// 0x40.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint vip_level
        {
            get
            {
                return _vip_level;
            }
            set
            {
                _vip_level = value;
            }
        }
        private uint _vip_level = default(uint);
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields read under numbers other than 1 to 8 end up in this store instead of being
        /// dropped.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
