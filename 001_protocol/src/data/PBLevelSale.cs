/*
 * Protobuf-net contract for one level-keyed sale entry: a level number, an optional PBLootReward
 * of goods, and two unsigned price values, fake_price and price. It is a passive record, and
 * instances are collected in PBLevelSaleListDB.level_sales.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLevelSale")]
    [Serializable]
    public class PBLevelSale : IExtensible
    {
        private uint _level;
        private PBLootReward _goods = null;
        /// <summary>
        /// The explicit default(uint) is 0, the same as the implicit value of the other uint
        /// fields. It must match the [DefaultValue] on fake_price, otherwise a value skipped on
        /// write would read back as something else.
        /// </summary>
        private uint _fake_price = default(uint);
        private uint _price;
        private IExtension extensionObject;

        public PBLevelSale() { }

        [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// This may be null, and it is left out of the output while it is null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"goods", DataFormat = DataFormat.Default)]
        public PBLootReward goods
        {
            get { return _goods; }
            set { _goods = value; }
        }

        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"fake_price", DataFormat = DataFormat.TwosComplement)]
        public uint fake_price
        {
            get { return _fake_price; }
            set { _fake_price = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"price", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint price
        {
            get { return _price; }
            set { _price = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
