/*
 * Request with order_id at tag 1 and num at tag 2, both uint varints.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGBuyReq")]
    public class CGBuyReq : global::ProtoBuf.IExtensible
    {
        public CGBuyReq() {}

        private uint _order_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint order_id
        {
            get { return _order_id; }
            set { _order_id = value; }
        }

        /// <summary>
        /// num sits at tag 2 here but at tag 3 in CGBuyNpcShopReq; tag numbers are scoped to each
        /// message, so the two do not clash.
        /// </summary>
        private uint _num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
