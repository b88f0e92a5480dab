/*
 * Protobuf-net wrapper around one repeated list of unsigned pairs under tag 1.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSaleBoughtInfos")]
    public class PBSaleBoughtInfos : global::ProtoBuf.IExtensible
    {
        public PBSaleBoughtInfos() {}

        /// <summary>
        /// Created with the object and never replaced. An empty list serializes to nothing, and
        /// decoding adds to any entries already present.
        /// </summary>
        private readonly List<data.PBUIntPair> _infos = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> infos
        {
            get { return _infos; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
