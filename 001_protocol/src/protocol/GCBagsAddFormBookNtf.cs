/*
 * Defines a protobuf-net message carrying a single data.PBFormBook as form_book at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddFormBookNtf")]
    public class GCBagsAddFormBookNtf : global::ProtoBuf.IExtensible
    {
        public GCBagsAddFormBookNtf() {}

        private data.PBFormBook _form_book;
        /// <summary>
        /// form_book has no initializer, so a fresh instance, or a decoded one without field 1,
        /// holds null; the setter accepts null too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"form_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBFormBook form_book
        {
            get { return _form_book; }
            set { _form_book = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
