/*
 * Protobuf-net record for one sale entry: a goods_id, the goods as a loot reward message, a
 * num_limit and two prices. Scalars are varint-encoded and omitted when zero, and the goods
 * message is null when absent. The class performs no checks, so nothing here ties price to
 * fake_price or bounds num_limit.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSale")]
    public class PBSale : global::ProtoBuf.IExtensible
    {
        public PBSale() {}

        private uint _goods_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }

        /// <summary>
        /// Nested under tag 2. Readers should handle null before inspecting the reward.
        /// </summary>
        private data.PBLootReward _goods;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward goods
        {
            get { return _goods; }
            set { _goods = value; }
        }

        private uint _num_limit;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num_limit
        {
            get { return _num_limit; }
            set { _num_limit = value; }
        }

        /// <summary>
        /// Stored and sent exactly like price, as a separate field 4. Any relationship between the
        /// two prices lives outside this class.
        /// </summary>
        private uint _fake_price;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fake_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fake_price
        {
            get { return _fake_price; }
            set { _fake_price = value; }
        }

        /// <summary>
        /// Because this is a uint, price cannot be negative. The largest value, 4294967295, takes
        /// five varint bytes.
        /// </summary>
        private uint _price;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint price
        {
            get { return _price; }
            set { _price = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
