/*
 * Reply message wrapping a single level-sale list sub-message under tag 1, serialized by
 * protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetLevelSaleListAck")]
    public class GCGetLevelSaleListAck : global::ProtoBuf.IExtensible
    {
        public GCGetLevelSaleListAck() {}

        private data.PBLevelSaleListDB _list;
        /// <summary>
        /// Null by default; when the sender leaves it unset no bytes are written and the property
        /// stays null after decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLevelSaleListDB list
        {
          get { return _list; }
          set { _list = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
