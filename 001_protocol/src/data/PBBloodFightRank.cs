/*
 * Holds two repeated lists of PBBloodFightRankItem messages under field numbers 1 and 2 for
 * protobuf-net. It also holds a store for fields that this class does not declare.
 * PBBloodFightRankDB nests this message under three of its fields.
 */
using System;
using System.Collections.Generic;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBBloodFightRank")]
    [Serializable]
    public partial class PBBloodFightRank : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Getter-only and never null. On read, protobuf-net appends each incoming element to this
        /// existing list, so decoding into a reused instance keeps its old entries as well.
        /// </summary>
        private readonly List<data.PBBloodFightRankItem> _statistics = new List<data.PBBloodFightRankItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBBloodFightRankItem> statistics
        {
            get { return _statistics; }
        }

        /// <summary>
        /// Each element is a separate length-delimited record with key byte 0x12 (field 2, wire
        /// type 2). Elements are read back in the order they were written.
        /// </summary>
        private readonly List<data.PBBloodFightRankItem> _last_day_top_rank = new List<data.PBBloodFightRankItem>();
        [global::ProtoBuf.ProtoMember(2, Name = @"last_day_top_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBBloodFightRankItem> last_day_top_rank
        {
            get { return _last_day_top_rank; }
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net keep fields whose numbers this class does not declare, so they survive
        /// a read-then-write round trip. With createIfMissing false, it returns null until such a
        /// field has been stored.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
