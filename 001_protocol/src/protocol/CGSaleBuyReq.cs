/*
 * Holds one optional unsigned goods_id in a protobuf-net message, with an extension store that
 * keeps unknown fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSaleBuyReq")]
    public class CGSaleBuyReq : global::ProtoBuf.IExtensible
    {
        public CGSaleBuyReq() {}

        private uint _goods_id;
        /// <summary>
        /// Field 1, varint-encoded; goods_id 0 is the default and is omitted, so 0 and absent
        /// decode the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
