/*
 * Reply message returning an error code and an optional loot-reward sub-message under tags 1 and
 * 2.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGetCdKeyGiftAck")]
    public class GCGetCdKeyGiftAck : global::ProtoBuf.IExtensible
    {
        public GCGetCdKeyGiftAck() {}

        private uint _err_code;
        /// <summary>
        /// A zero code matches the default and is omitted, so a reader cannot tell zero from
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private data.PBLootReward _reward;
        /// <summary>
        /// Null unless the sender sets it; a reply that carries only an error code leaves reward
        /// null after decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
