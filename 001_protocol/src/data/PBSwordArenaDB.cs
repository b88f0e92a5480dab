/*
 * Groups three repeated fields into one protobuf message: PBHero entries, PBUIntPair entries under
 * integrals, and PBSwordArenaLastRank entries. Each list is readonly and created with the object,
 * so after deserialization all three are non-null, even when empty. Reading into an instance that
 * already holds entries appends to them.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaDB")]
    public class PBSwordArenaDB : global::ProtoBuf.IExtensible
    {
        public PBSwordArenaDB() {}

        private readonly List<data.PBHero> _heros = new List<data.PBHero>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBHero> heros
        {
            get { return _heros; }
        }

        private readonly List<data.PBUIntPair> _integrals = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"integrals", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> integrals
        {
            get { return _integrals; }
        }

        /// <summary>
        /// Each PBSwordArenaLastRank entry is written as its own length-delimited element under tag
        /// 3, in list order.
        /// </summary>
        private readonly List<data.PBSwordArenaLastRank> _last_ranks = new List<data.PBSwordArenaLastRank>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSwordArenaLastRank> last_ranks
        {
            get { return _last_ranks; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
