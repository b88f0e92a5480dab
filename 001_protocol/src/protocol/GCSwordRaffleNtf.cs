/*
 * Notification made of three optional PBLootReward messages: two shown rewards under tags 2 and 3
 * and the obtained reward under tag 4. Each is written length-prefixed only when non-null and
 * decodes to null when absent, so any subset of the three may arrive.
 */
using System;
using ProtoBuf;

namespace protocol
{
    //服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSwordRaffleNtf")]
    public class GCSwordRaffleNtf : global::ProtoBuf.IExtensible
    {
        private global::data.PBLootReward _show_reward1;
        private global::data.PBLootReward _show_reward2;
        private global::data.PBLootReward _get_reward;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSwordRaffleNtf()
        {
        }

        /// <summary>
        /// No member takes tag 1; data arriving under that tag is not mapped to a property and is
        /// kept in the extension store instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"show_reward1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBLootReward show_reward1
        {
            get { return _show_reward1; }
            set { _show_reward1 = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"show_reward2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBLootReward show_reward2
        {
            get { return _show_reward2; }
            set { _show_reward2 = value; }
        }
        /// <summary>
        /// get_reward decodes independently of the two show rewards; a message with only tag 4
        /// leaves both show fields null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"get_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBLootReward get_reward
        {
            get { return _get_reward; }
            set { _get_reward = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
