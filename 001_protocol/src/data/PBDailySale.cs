/*
 * Describes one entry for protobuf-net, numbered 1 to 5: a uint, an optional PBLootReward and
 * three more uints. PBDailySaleListDB keeps a list of these entries. Nothing in this class
 * compares or bounds the values. Any relation between them must be kept by the code that builds
 * the entry.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBDailySale")]
    [Serializable]
    public partial class PBDailySale : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Key 0x08 then a varint. Zero is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goods_id
        {
            get
            {
                return _goods_id;
            }
            set
            {
                _goods_id = value;
            }
        }
        private uint _goods_id = default(uint);

        /// <summary>
        /// Written as key 0x12 with a length prefix. A null value means field 2 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward goods
        {
            get
            {
                return _goods;
            }
            set
            {
                _goods = value;
            }
        }
        private data.PBLootReward _goods;

        /// <summary>
        /// Zero is the default and is not written, so a decoded 0 may mean either an explicit 0 or
        /// a missing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"num_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num_limit
        {
            get
            {
                return _num_limit;
            }
            set
            {
                _num_limit = value;
            }
        }
        private uint _num_limit = default(uint);

        /// <summary>
        /// Key 0x20. A value of 128 is the first that needs two varint bytes, 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fake_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fake_price
        {
            get
            {
                return _fake_price;
            }
            set
            {
                _fake_price = value;
            }
        }
        private uint _fake_price = default(uint);

        /// <summary>
        /// Key 0x28. This field is encoded independently of field 4, and nothing here keeps the two
        /// in any order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }
        private uint _price = default(uint);
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields read into this entry are stored here and written back on serialization.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
