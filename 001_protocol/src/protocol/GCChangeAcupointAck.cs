/*
 * Returns err_code, index and id as three optional unsigned varints on tags 1, 2 and 3 for
 * protobuf-net. Each reads as zero when absent, so a reply carrying index 0 or id 0 cannot be told
 * apart from one that left them out.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCChangeAcupointAck")]
    public class GCChangeAcupointAck : global::ProtoBuf.IExtensible
    {
        public GCChangeAcupointAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private uint _index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private uint _id;
        /// <summary>
        /// Here id is a plain uint, unlike the PBUniqueId id in GCBagsDelWordsNtf. Its key byte is
        /// (3 &lt;&lt; 3) | 0 = 24.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
