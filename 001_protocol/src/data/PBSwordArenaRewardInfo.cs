/*
 * Holds reward state for one entry as one protobuf message: a has_rank flag, current and best
 * rank, a last balance timestamp and current credits. Every field is a varint omitted at its
 * default. A message with has_rank false and all numbers zero serializes to zero bytes.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaRewardInfo")]
    public class PBSwordArenaRewardInfo : global::ProtoBuf.IExtensible
    {
        public PBSwordArenaRewardInfo() {}

        /// <summary>
        /// A bool with TwosComplement is written as varint 0 or 1. False is the default and is not
        /// written, so a reader can't tell false from absent.
        /// </summary>
        private bool _has_rank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool has_rank
        {
            get { return _has_rank; }
            set { _has_rank = value; }
        }

        /// <summary>
        /// Zero here reads the same whether it was sent or not. has_rank is a separate field, so
        /// code can test it instead of relying on current_rank being non-zero.
        /// </summary>
        private uint _current_rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"current_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint current_rank
        {
            get { return _current_rank; }
            set { _current_rank = value; }
        }

        private uint _last_balance_timestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_balance_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_balance_timestamp
        {
            get { return _last_balance_timestamp; }
            set { _last_balance_timestamp = value; }
        }

        private uint _current_credits;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"current_credits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint current_credits
        {
            get { return _current_credits; }
            set { _current_credits = value; }
        }

        /// <summary>
        /// Tag 5, independent of current_rank. Nothing in this class keeps best_rank and
        /// current_rank in any order relative to each other.
        /// </summary>
        private uint _best_rank;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"best_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint best_rank
        {
            get { return _best_rank; }
            set { _best_rank = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
