/*
 * Bundles two nested messages, a PBWrestSlotReward at tag 1 and a PBWrestSlotInfo at tag 2; each
 * is optional and stays null until set or read.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWrestSlotDB")]
    public class PBWrestSlotDB : global::ProtoBuf.IExtensible
    {
        public PBWrestSlotDB() {}

        private data.PBWrestSlotReward _reward;
        /// <summary>
        /// A sub-message is written length-prefixed and only when non-null, so callers must
        /// null-check reward and info after decoding, because an absent field leaves them null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBWrestSlotReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        private data.PBWrestSlotInfo _info;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBWrestSlotInfo info
        {
            get { return _info; }
            set { _info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
