/*
 * Holds the reward units used by PBWrestSlotDB.reward, as a repeated sub-message list at tag 1.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWrestSlotReward")]
    public class PBWrestSlotReward : global::ProtoBuf.IExtensible
    {
        public PBWrestSlotReward() {}

        /// <summary>
        /// Elements keep their wire order, and each is framed separately, giving one list entry per
        /// PBWrestSlotRewardUnit sent.
        /// </summary>
        private readonly List<data.PBWrestSlotRewardUnit> _units = new List<data.PBWrestSlotRewardUnit>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWrestSlotRewardUnit> units
        {
            get { return _units; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
