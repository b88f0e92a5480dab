/*
 * Protobuf-net wrapper around a repeated list of PBRankingListInfo entries, each encoded as a
 * separate length-delimited item under tag 1.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRankingListInfos")]
    public class PBRankingListInfos : global::ProtoBuf.IExtensible
    {
        public PBRankingListInfos() {}

        /// <summary>
        /// Never null. Entries keep their list order on the wire, and reading into an existing
        /// instance appends to whatever the list already holds.
        /// </summary>
        private readonly List<data.PBRankingListInfo> _infos = new List<data.PBRankingListInfo>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBRankingListInfo> infos
        {
            get { return _infos; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
