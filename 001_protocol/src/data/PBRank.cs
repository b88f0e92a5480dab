/*
 * Protobuf-net wrapper carrying a single repeated field of PBStatisitics entries.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRank")]
    public class PBRank : global::ProtoBuf.IExtensible
    {
        public PBRank() {}

        /// <summary>
        /// The list is read-only and created up front, so it is never null. Protobuf-net fills it
        /// by adding decoded items, and an empty list writes nothing.
        /// </summary>
        private readonly List<data.PBStatisitics> _statistics = new List<data.PBStatisitics>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBStatisitics> statistics
        {
            get { return _statistics; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
