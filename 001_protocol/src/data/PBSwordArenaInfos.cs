/*
 * Carries op_time, two lists of PBUIntPair under today_exchange_ids and exchange_ids, and
 * history_highest_rank as one protobuf message. The two lists share an element type but have
 * separate tags, 2 and 3. Swapping them in code would swap their meaning on the wire without any
 * error.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaInfos")]
    public class PBSwordArenaInfos : global::ProtoBuf.IExtensible
    {
        public PBSwordArenaInfos() {}

        private uint _op_time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"op_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint op_time
        {
            get { return _op_time; }
            set { _op_time = value; }
        }

        /// <summary>
        /// Getter-only; protobuf-net appends into it when reading. Nothing here prevents the same
        /// pair from appearing more than once.
        /// </summary>
        private readonly List<data.PBUIntPair> _today_exchange_ids = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"today_exchange_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> today_exchange_ids
        {
            get { return _today_exchange_ids; }
        }

        private readonly List<data.PBUIntPair> _exchange_ids = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exchange_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> exchange_ids
        {
            get { return _exchange_ids; }
        }

        /// <summary>
        /// Zero is the default and is not written, so a stored 0 and a missing field read back the
        /// same. For example, rank 1 is written as 0x20 0x01.
        /// </summary>
        private uint _history_highest_rank;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"history_highest_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint history_highest_rank
        {
            get { return _history_highest_rank; }
            set { _history_highest_rank = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
