/*
 * Groups three optional PBBloodFightRank messages under field numbers 1 to 3 and a uint under
 * number 4, for protobuf-net serialization. Each property reads or writes its backing field with
 * no checks, so any caller may replace or clear a nested message. Null messages and a zero uint
 * are left out of the encoded bytes.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBBloodFightRankDB")]
    [Serializable]
    public partial class PBBloodFightRankDB : ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null value is skipped on write, and a message absent from the input leaves this null.
        /// Readers must check it before reaching into its lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"four_card_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBloodFightRank four_card_ranks
        {
            get
            {
                return _four_card_ranks;
            }
            set
            {
                _four_card_ranks = value;
            }
        }
        private data.PBBloodFightRank _four_card_ranks;

        /// <summary>
        /// Field 5 is not used here, and fields 1 to 3 share one type. Swapping their numbers would
        /// make old data decode into the wrong property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"five_card_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBloodFightRank five_card_ranks
        {
            get
            {
                return _five_card_ranks;
            }
            set
            {
                _five_card_ranks = value;
            }
        }
        private data.PBBloodFightRank _five_card_ranks;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"six_card_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBloodFightRank six_card_ranks
        {
            get
            {
                return _six_card_ranks;
            }
            set
            {
                _six_card_ranks = value;
            }
        }
        private data.PBBloodFightRank _six_card_ranks;

        /// <summary>
        /// Encoded as a varint after key byte 0x20, which is field 4 shifted left three bits with
        /// wire type 0. Because the default is zero, a zero value is not written, and reading
        /// leaves 0 when the field is missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Any unknown field found while decoding this message is kept through this store and
        /// written back out on the next serialization.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
