/*
 * Sends one nested data.PBBloodFightBuffInfos message under tag 1 through protobuf-net, with
 * nothing else in the body.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightBuffInfosChangeNtf")]
    public class GCBloodFightBuffInfosChangeNtf : global::ProtoBuf.IExtensible
    {
        public GCBloodFightBuffInfosChangeNtf() {}

        /// <summary>
        /// Null both by default and when the field is missing on read. Because the field is a
        /// reference, a receiver that dereferences it without a check fails on an empty message.
        /// </summary>
        private data.PBBloodFightBuffInfos _infos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBloodFightBuffInfos infos
        {
            get { return _infos; }
            set { _infos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
