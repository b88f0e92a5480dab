/*
 * A protobuf-net message that bundles three repeated lists: PBWorldBossInfoDB at tag 1,
 * PBUseScapegoatBabyInfo at tag 2 and PBUseScapegoatBabyRewardInfo at tag 3. Each list is a
 * read-only reference filled through Add. Each element is written as its own length-prefixed
 * submessage under its list's tag, and an empty list writes nothing.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossAllInfoDB")]
    public class PBWorldBossAllInfoDB : global::ProtoBuf.IExtensible
    {
        public PBWorldBossAllInfoDB() {}

        /// <summary>
        /// Nothing here links the entries in this list to those in the other two; any matching by
        /// id or role_id falls to the code that reads them.
        /// </summary>
        private readonly List<data.PBWorldBossInfoDB> _info = new List<data.PBWorldBossInfoDB>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossInfoDB> info
        {
            get { return _info; }
        }

        /// <summary>
        /// Get-only, so decoding into a reused object appends to the entries already present.
        /// </summary>
        private readonly List<data.PBUseScapegoatBabyInfo> _scapegoat_baby_info = new List<data.PBUseScapegoatBabyInfo>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scapegoat_baby_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUseScapegoatBabyInfo> scapegoat_baby_info
        {
            get { return _scapegoat_baby_info; }
        }

        /// <summary>
        /// Entries keep their list order on the wire and on read. Duplicate role_id values are not
        /// merged.
        /// </summary>
        private readonly List<data.PBUseScapegoatBabyRewardInfo> _scapegoat_baby_reward_info = new List<data.PBUseScapegoatBabyRewardInfo>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scapegoat_baby_reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUseScapegoatBabyRewardInfo> scapegoat_baby_reward_info
        {
            get { return _scapegoat_baby_reward_info; }
        }

        /// <summary>
        /// Keeps input tags above 3 or otherwise undeclared.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
