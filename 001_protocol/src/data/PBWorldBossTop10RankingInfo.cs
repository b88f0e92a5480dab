/*
 * Keeps an index at tag 1 alongside a repeated uint role_id list at tag 2, laid out like the
 * hurt-sort entry but keyed by index.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossTop10RankingInfo")]
    public class PBWorldBossTop10RankingInfo : global::ProtoBuf.IExtensible
    {
        public PBWorldBossTop10RankingInfo() {}

        private uint _index;
        /// <summary>
        /// An index of 0 is never written, so a reader gets 0 whether the sender set 0 or left it
        /// out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Getter-only list: decoding fills the existing instance, and the ids keep the order they
        /// had on the wire.
        /// </summary>
        private readonly List<uint> _role_id = new List<uint>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> role_id
        {
            get { return _role_id; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
