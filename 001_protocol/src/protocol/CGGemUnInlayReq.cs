/*
 * Request message with a data.PBUniqueId id on tag 1 and a uint index on tag 2. This is the same
 * wire layout as CGGemInEquipSyntheticReq, so the bytes alone do not identify which of the two was
 * sent.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGemUnInlayReq")]
    public class CGGemUnInlayReq : global::ProtoBuf.IExtensible
    {
        public CGGemUnInlayReq() {}

        private data.PBUniqueId _id;
        /// <summary>
        /// Omitted while null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _index;
        /// <summary>
        /// Varint, omitted at 0; index 3 encodes as 10 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Holds tags not declared here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
