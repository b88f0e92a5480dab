/*
 * Reply message wrapping a single sale-list sub-message under tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetSaleListAck")]
    public class GCGetSaleListAck : global::ProtoBuf.IExtensible
    {
        public GCGetSaleListAck() {}

        private data.PBSaleListDB _list;
        /// <summary>
        /// Defaults to null and is skipped when null, so after decoding it is null whenever the
        /// sender left tag 1 out, and callers must check it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBSaleListDB list
        {
          get { return _list; }
          set { _list = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
