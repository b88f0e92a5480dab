/*
 * A protobuf-net message with two uint values, minid and maxid, at tags 1 and 2, a list of
 * PBWorldBossRewardIDInfoDB at tag 3, last_hurt_role_id at tag 4, and a list of
 * PBWorldBossTop10RankingInfo at tag 5. The scalar fields are omitted on write when they are 0.
 * The lists are get-only and are filled through Add during deserialization.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossRewardAllInfoDB")]
    public class PBWorldBossRewardAllInfoDB : global::ProtoBuf.IExtensible
    {
        public PBWorldBossRewardAllInfoDB() {}

        /// <summary>
        /// No check here ensures that minid is at most maxid, or that the ids in infos lie between
        /// them.
        /// </summary>
        private uint _minid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint minid
        {
            get { return _minid; }
            set { _minid = value; }
        }

        private uint _maxid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint maxid
        {
            get { return _maxid; }
            set { _maxid = value; }
        }

        /// <summary>
        /// Get-only, so reading into a reused instance appends. Entries with the same id stay as
        /// separate items, because nothing here removes duplicates.
        /// </summary>
        private readonly List<data.PBWorldBossRewardIDInfoDB> _infos = new List<data.PBWorldBossRewardIDInfoDB>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossRewardIDInfoDB> infos
        {
            get { return _infos; }
        }

        /// <summary>
        /// A uint that is omitted when 0, so "no role" and role 0 decode alike.
        /// </summary>
        private uint _last_hurt_role_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_hurt_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt_role_id
        {
            get { return _last_hurt_role_id; }
            set { _last_hurt_role_id = value; }
        }

        /// <summary>
        /// The class puts no cap on the count, so any number of entries are written and read back.
        /// </summary>
        private readonly List<data.PBWorldBossTop10RankingInfo> _top10info = new List<data.PBWorldBossTop10RankingInfo>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"top10info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossTop10RankingInfo> top10info
        {
            get { return _top10info; }
        }

        /// <summary>
        /// Holds undeclared input tags and is created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
