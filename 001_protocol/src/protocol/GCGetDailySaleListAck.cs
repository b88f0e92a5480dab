/*
 * Reply message wrapping one daily-sale list sub-message under tag 1, with undeclared wire fields
 * held in the extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetDailySaleListAck")]
    public class GCGetDailySaleListAck : global::ProtoBuf.IExtensible
    {
        public GCGetDailySaleListAck() {}

        private data.PBDailySaleListDB _list;
        /// <summary>
        /// Defaults to null and is skipped on write when null, so readers must null-check list
        /// before use.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBDailySaleListDB list
        {
          get { return _list; }
          set { _list = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
