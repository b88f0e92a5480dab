/*
 * Describes one gift as a ProtoBuf message with a uint id, a nested data.PBLootReward and a
 * gift_desc string, numbered 1 to 3.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGiftReward")]
    public class PBGiftReward : global::ProtoBuf.IExtensible
    {
        public PBGiftReward() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// This is null until set. A null loot_reward is not encoded, so readers of a decoded gift
        /// must check it before use.
        /// </summary>
        private data.PBLootReward _loot_reward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }

        /// <summary>
        /// Defaults to "", and an empty description is not written. Non-empty text is encoded by
        /// protobuf as a length-prefixed UTF-8 string.
        /// </summary>
        private string _gift_desc = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gift_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gift_desc
        {
            get { return _gift_desc; }
            set { _gift_desc = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
