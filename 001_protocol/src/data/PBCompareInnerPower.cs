/*
 * Holds five uint fields for protobuf-net: two under numbers 1 and 2 and three under numbers 11 to
 * 13. This class declares no fields between 2 and 11, so any data sent under numbers 3 to 10 is
 * kept in the extension store rather than dropped. All five default to zero and are omitted when
 * zero.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBCompareInnerPower")]
    [Serializable]
    public partial class PBCompareInnerPower : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Key 0x08. A value of 0 here, as in every field of this class, is never written, and the
        /// receiver sees the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"blood1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint blood1
        {
            get
            {
                return _blood1;
            }
            set
            {
                _blood1 = value;
            }
        }
        private uint _blood1 = default(uint);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"inner_power1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint inner_power1
        {
            get
            {
                return _inner_power1;
            }
            set
            {
                _inner_power1 = value;
            }
        }
        private uint _inner_power1 = default(uint);

        /// <summary>
        /// Field 11 uses key byte (11 &lt;&lt; 3) | 0 = 88, or 0x58. It is still a single byte,
        /// since field numbers up to 15 need no second key byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"blood2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint blood2
        {
            get
            {
                return _blood2;
            }
            set
            {
                _blood2 = value;
            }
        }
        private uint _blood2 = default(uint);

        /// <summary>
        /// Key byte 0x60. Renumbering this field would make previously encoded data land in the
        /// extension store instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"inner_power2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint inner_power2
        {
            get
            {
                return _inner_power2;
            }
            set
            {
                _inner_power2 = value;
            }
        }
        private uint _inner_power2 = default(uint);

        /// <summary>
        /// Field 13 gives key 0x68. A value of 200 then follows as two varint bytes, 0xC8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"intervene", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint intervene
        {
            get
            {
                return _intervene;
            }
            set
            {
                _intervene = value;
            }
        }
        private uint _intervene = default(uint);
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Collects fields with numbers this class does not declare, including anything in the 3 to
        /// 10 range.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
