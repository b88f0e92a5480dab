/*
 * Protobuf-net record holding a list of sale entries under tag 1 and last_goods_id under tag 10,
 * leaving tags 2 to 9 unused.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSaleListDB")]
    public class PBSaleListDB : global::ProtoBuf.IExtensible
    {
        public PBSaleListDB() {}

        /// <summary>
        /// Never null. Each sale is written as its own length-delimited item in list order.
        /// </summary>
        private readonly List<data.PBSale> _sales = new List<data.PBSale>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sales", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSale> sales
        {
            get { return _sales; }
        }

        /// <summary>
        /// A plain stored number. Nothing in this class updates it when the sales list changes.
        /// </summary>
        private uint _last_goods_id;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"last_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_goods_id
        {
            get { return _last_goods_id; }
            set { _last_goods_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
