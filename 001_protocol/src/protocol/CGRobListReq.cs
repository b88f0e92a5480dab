/*
 * Declares a protobuf-net message with a single optional unsigned template_id and the usual
 * extension store.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRobListReq")]
    public class CGRobListReq : global::ProtoBuf.IExtensible
    {
        public CGRobListReq() {}

        private uint _template_id;
        /// <summary>
        /// Field 1, varint-encoded; template_id 0 matches the default and is not written, so a
        /// receiver reads 0 when it is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
