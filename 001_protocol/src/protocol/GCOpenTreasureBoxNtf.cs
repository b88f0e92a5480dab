/*
 * Describes a protobuf-net message that carries one optional nested data.PBLootReward under tag 1,
 * plus an extension slot.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCOpenTreasureBoxNtf")]
    public class GCOpenTreasureBoxNtf : global::ProtoBuf.IExtensible
    {
        public GCOpenTreasureBoxNtf() {}

        /// <summary>
        /// Serialized with DataFormat.Default, that is, as an embedded length-prefixed message. It
        /// is left null when tag 1 is absent.
        /// </summary>
        private data.PBLootReward _rewards;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
