/*
 * Wraps one optional nested data.PBMailGifts under tag 1 in a protobuf-net message that has no
 * error code field.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCPeekMailGiftAck")]
    public class GCPeekMailGiftAck : global::ProtoBuf.IExtensible
    {
        public GCPeekMailGiftAck() {}

        /// <summary>
        /// Null by default and whenever tag 1 is missing, so callers must check it before reading
        /// the gifts.
        /// </summary>
        private data.PBMailGifts _gifts;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBMailGifts gifts
        {
            get { return _gifts; }
            set { _gifts = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
