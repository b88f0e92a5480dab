/*
 * Defines a protobuf-net message carrying one data.PBWords, words, at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddWordsNtf")]
    public class GCBagsAddWordsNtf : global::ProtoBuf.IExtensible
    {
        public GCBagsAddWordsNtf() {}

        private data.PBWords _words;
        /// <summary>
        /// A null words is skipped on write, and decoding a message without field 1 leaves words
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBWords words
        {
            get { return _words; }
            set { _words = value; }
        }

        /// <summary>
        /// Kept per instance and passed by ref so protobuf-net can create it on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
