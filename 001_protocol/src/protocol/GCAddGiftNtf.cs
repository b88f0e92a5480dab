/*
 * Defines a protobuf-net message wrapping a single data.PBMailGift at tag 1, with no other
 * payload.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddGiftNtf")]
    public class GCAddGiftNtf : global::ProtoBuf.IExtensible
    {
        public GCAddGiftNtf() {}

        private data.PBMailGift _gift;
        /// <summary>
        /// Defaults to null and stays null when field 1 is missing from the input, so handlers
        /// should test gift before reading it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBMailGift gift
        {
            get { return _gift; }
            set { _gift = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
