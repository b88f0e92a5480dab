/*
 * Reply that pairs an error code with two nested messages: the fight procedure under tag 2 and the
 * loot reward under tag 3. Nested messages are written length-prefixed and are left null when the
 * sender omits them, so readers must check for null before reaching into either.
 */
using System;
using ProtoBuf;

namespace protocol
{
    //服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSwordArenaChallengeAck")]
    public class GCSwordArenaChallengeAck : global::ProtoBuf.IExtensible
    {
        private uint _err_code;
        /// <summary>
        /// Stays null after decoding unless tag 2 is present; the DefaultValue(null) on the
        /// property means a null value is simply not written.
        /// </summary>
        private global::data.PBFightProcedure _fight_procedure;
        private global::data.PBLootReward _loot_reward;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSwordArenaChallengeAck()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBFightProcedure fight_procedure
        {
            get { return _fight_procedure; }
            set { _fight_procedure = value; }
        }
        /// <summary>
        /// An empty but non-null PBLootReward is still written, as a zero-length field, whereas
        /// null writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
