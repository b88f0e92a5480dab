/*
 * Answers with a result code, an optional data.PBFightProcedure, a star count, a
 * data.PBLootReward, a factor and a position, on tags 1 to 6 for protobuf-net. Each field is
 * optional and independent of the others. The four uint fields read as zero when absent, and the
 * two nested messages read as null.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightChooseMonsterAck")]
    public class GCBloodFightChooseMonsterAck : global::ProtoBuf.IExtensible
    {
        public GCBloodFightChooseMonsterAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private data.PBFightProcedure _fight_procedure;
        /// <summary>
        /// A length-delimited field with key (2 &lt;&lt; 3) | 2 = 18. Null is skipped on write, and
        /// the field stays null when tag 2 is missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBFightProcedure fight_procedure
        {
            get { return _fight_procedure; }
            set { _fight_procedure = value; }
        }

        private uint _stars;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint stars
        {
            get { return _stars; }
            set { _stars = value; }
        }

        private data.PBLootReward _rewards;
        /// <summary>
        /// Uses the same reward type as other replies in this namespace, but is null when not sent,
        /// so loot handling must check it first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }

        private uint _factor;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"factor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        private uint _pos;
        /// <summary>
        /// Tag 6 is the highest tag here. A new member needs an unused number, since reusing 1 to 6
        /// would be misread by existing peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
