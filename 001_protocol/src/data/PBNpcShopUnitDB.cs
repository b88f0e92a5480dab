/*
 * Describes one entry of a shop list as a ProtoBuf message: a nested data.PBLootReward and four
 * uints numbered 2 to 5, each a plain property with no checks.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNpcShopUnitDB")]
    public class PBNpcShopUnitDB : global::ProtoBuf.IExtensible
    {
        public PBNpcShopUnitDB() {}

        /// <summary>
        /// loot is null until assigned and is left out of the encoding while null.
        /// </summary>
        private data.PBLootReward _loot;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward loot
        {
            get { return _loot; }
            set { _loot = value; }
        }

        /// <summary>
        /// consume_param and consume_value are separate fields 2 and 3, and nothing here links one
        /// to the other.
        /// </summary>
        private uint _consume_param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consume_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint consume_param
        {
            get { return _consume_param; }
            set { _consume_param = value; }
        }

        private uint _consume_value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"consume_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint consume_value
        {
            get { return _consume_value; }
            set { _consume_value = value; }
        }

        /// <summary>
        /// discount is stored as given with no range check. Any uint is accepted, and 0 is not
        /// written.
        /// </summary>
        private uint _discount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        /// <summary>
        /// buy_flag is a uint, not a bool, so values other than 0 and 1 are kept as they are. A
        /// value of 0 is omitted on encode.
        /// </summary>
        private uint _buy_flag;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"buy_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint buy_flag
        {
            get { return _buy_flag; }
            set { _buy_flag = value; }
        }

        /// <summary>
        /// The extension object starts null and is created only when GetExtensionObject is called
        /// with createIfMissing true, as happens when decoding meets an unknown field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
