/*
 * Wraps a repeated list of PBWorldBossRewardInfoToClient entries under tag 1, each written as its
 * own length-delimited sub-message.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossRewardInfosToClient")]
    public class PBWorldBossRewardInfosToClient : global::ProtoBuf.IExtensible
    {
        public PBWorldBossRewardInfosToClient() {}

        /// <summary>
        /// The list is created once and has no setter, so decoding appends into it: merging into a
        /// used instance adds entries rather than replacing them, and an empty list writes nothing.
        /// </summary>
        private readonly List<data.PBWorldBossRewardInfoToClient> _info = new List<data.PBWorldBossRewardInfoToClient>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossRewardInfoToClient> info
        {
            get { return _info; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
