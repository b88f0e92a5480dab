/*
 * Returns a result code on tag 1 and an optional data.PBLootReward on tag 2 as a protobuf-net
 * message. An absent err_code reads as zero and absent rewards read as null.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightChooseTreasureAck")]
    public class GCBloodFightChooseTreasureAck : global::ProtoBuf.IExtensible
    {
        public GCBloodFightChooseTreasureAck() {}

        /// <summary>
        /// A zero err_code is never written, so the body can be empty when rewards is also null.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private data.PBLootReward _rewards;
        /// <summary>
        /// Written only when non-null. DataFormat.Default makes protobuf-net encode the nested
        /// message length-prefixed, with key byte 18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
