/*
 * Reply message carrying an error code and an optional loot-reward sub-message under tags 1 and 2,
 * with unknown fields kept in the extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetGmMakingUpGiftAck")]
    public class GCGetGmMakingUpGiftAck : global::ProtoBuf.IExtensible
    {
        public GCGetGmMakingUpGiftAck() {}

        private uint _err_code;
        /// <summary>
        /// Omitted from the wire when zero, since zero is the declared default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private data.PBLootReward _loot_reward;
        /// <summary>
        /// Tag 2 here, unlike tag 3 in the three-field gift reply. Null unless set, so callers must
        /// check it before reading rewards.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward loot_reward
        {
          get { return _loot_reward; }
          set { _loot_reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
