/*
 * Defines a protobuf-net message carrying one data.PBGem, gem, at tag 1 and nothing else.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddGemNtf")]
    public class GCBagsAddGemNtf : global::ProtoBuf.IExtensible
    {
        public GCBagsAddGemNtf() {}

        private data.PBGem _gem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBGem gem
        {
            get { return _gem; }
            set { _gem = value; }
        }

        /// <summary>
        /// Created lazily by protobuf-net's Extensible helper when createIfMissing is true, it
        /// keeps unrecognized fields so they are written back on re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
