/*
 * Reply message wrapping one store-settings sub-message under tag 1; unknown wire fields go to the
 * extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGetStoreConfigAck")]
    public class GCGetStoreConfigAck : global::ProtoBuf.IExtensible
    {
        public GCGetStoreConfigAck() {}

        private data.PBStoreSettiingsDB _settings;
        /// <summary>
        /// Null by default and not written when null, so callers must check settings after
        /// decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBStoreSettiingsDB settings
        {
          get { return _settings; }
          set { _settings = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
