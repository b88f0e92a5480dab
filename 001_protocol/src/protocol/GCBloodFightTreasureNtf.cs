/*
 * Pushes one data.PBLootReward, named reward in the singular, under tag 1 as the sole field of a
 * protobuf-net message.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightTreasureNtf")]
    public class GCBloodFightTreasureNtf : global::ProtoBuf.IExtensible
    {
        public GCBloodFightTreasureNtf() {}

        private data.PBLootReward _reward;
        /// <summary>
        /// Defaults to null and is not written while null, so an empty body decodes to a
        /// notification with no reward object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
