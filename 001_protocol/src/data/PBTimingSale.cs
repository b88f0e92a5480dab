/*
 * Describes one timed sale as one protobuf message: a goods_id, an optional PBLootReward bundle,
 * begin and end timestamps, a num_limit, two prices and a list of role ids in bought_roles. All
 * scalars are uint varints left out at 0, and goods is written only when non-null. bought_roles
 * uses tag 100 rather than following on from 7. The class itself checks neither the time window
 * nor num_limit against bought_roles.Count.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTimingSale")]
    public class PBTimingSale : global::ProtoBuf.IExtensible
    {
        public PBTimingSale() {}

        private uint _goods_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }

        /// <summary>
        /// Null unless set, or read from a message containing tag 2, so callers must check it
        /// before use.
        /// </summary>
        private data.PBLootReward _goods;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward goods
        {
            get { return _goods; }
            set { _goods = value; }
        }

        private uint _begin_timestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"begin_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_timestamp
        {
            get { return _begin_timestamp; }
            set { _begin_timestamp = value; }
        }

        /// <summary>
        /// Nothing here requires end_timestamp to be after begin_timestamp. Both are stored as
        /// given, and 0 for either is not written.
        /// </summary>
        private uint _end_timestamp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_timestamp
        {
            get { return _end_timestamp; }
            set { _end_timestamp = value; }
        }

        private uint _num_limit;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"num_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num_limit
        {
            get { return _num_limit; }
            set { _num_limit = value; }
        }

        private uint _fake_price;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fake_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fake_price
        {
            get { return _fake_price; }
            set { _fake_price = value; }
        }

        private uint _price;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// Tag 100 needs a two-byte key: (100 &lt;&lt; 3) | 0 = 800, written as varint 0xA0 0x06,
        /// so each role id costs those two bytes plus its own value. Without IsPacked, every
        /// element gets its own key. Deserializing appends to this readonly list, and a role id
        /// that appears twice stays twice.
        /// </summary>
        private readonly List<uint> _bought_roles = new List<uint>();
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"bought_roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> bought_roles
        {
            get { return _bought_roles; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
