/*
 * Reply message returning an error code, a numeric id and an optional loot-reward sub-message,
 * under tags 1 to 3 in declaration order.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetGiftAck")]
    public class GCGetGiftAck : global::ProtoBuf.IExtensible
    {
        public GCGetGiftAck() {}

        private uint _err_code;
        /// <summary>
        /// Tags are the wire contract shared with the other side; renumbering any field breaks
        /// decoding of existing messages.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private uint _id;
        /// <summary>
        /// Varint field whose zero default is not written, so an id of zero arrives as absent and
        /// decodes back to zero.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
          get { return _id; }
          set { _id = value; }
        }

        private data.PBLootReward _loot_reward;
        /// <summary>
        /// Null by default and skipped when null; a reply with an error code and no reward leaves
        /// loot_reward null after reading.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
