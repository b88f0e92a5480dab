/*
 * Protobuf-net message pairing a nested unique id with a numeric template id. Both fields are
 * optional and are written only when they differ from their defaults, so a newly constructed
 * instance serializes to zero bytes.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOrgAir")]
    public class PBOrgAir : global::ProtoBuf.IExtensible
    {
        public PBOrgAir() {}

        /// <summary>
        /// Field 1 holds a nested message. A missing field leaves this null, so readers must check
        /// it before use.
        /// </summary>
        private data.PBUniqueId _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _template_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
