/*
 * Protobuf message for an accumulate-consume activity: the shared base activity at tag 1, an item
 * id and count at 11 and 12, a list of unsigned-integer pairs at 21, and a reward with its
 * description at 31 and 32. Each property is read and written only by its tag, so renaming a
 * property leaves the wire format intact, but changing a tag does not. Unknown fields are kept in
 * the extension object and written back out.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAccumulateConsumeItemAcitivity")]
    public class PBAccumulateConsumeItemAcitivity : global::ProtoBuf.IExtensible
    {
        public PBAccumulateConsumeItemAcitivity() {}

        private data.PBBaseActivity _base_activity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }

        /// <summary>
        /// item_id and item_num use TwosComplement, which for a uint is a plain varint. With a
        /// default of 0, a zero is not written, so an unset item id and an item id of 0 look the
        /// same on the wire.
        /// </summary>
        private uint _item_id;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        private uint _item_num;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_num
        {
            get { return _item_num; }
            set { _item_num = value; }
        }

        /// <summary>
        /// Get-only list filled by appending during reads, so deserializing into a used instance
        /// adds to its existing entries.
        /// </summary>
        private readonly List<data.PBUIntPair> _statistics = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> statistics
        {
            get { return _statistics; }
        }

        /// <summary>
        /// Null until set, and a message without a reward leaves it null after reading, so readers
        /// check it before use.
        /// </summary>
        private data.PBLootReward _reward;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null. An empty value is not written, so reading a
        /// message without it leaves it empty.
        /// </summary>
        private string _reward_desc = "";
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reward_desc
        {
            get { return _reward_desc; }
            set { _reward_desc = value; }
        }

        /// <summary>
        /// Holds fields read from the wire that this type does not declare, so they are written
        /// back when the object is serialized; it is created on first demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
