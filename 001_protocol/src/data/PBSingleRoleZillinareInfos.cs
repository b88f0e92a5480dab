/*
 * Top-level container pairing a list of PBSingleRoleZillinareRollTimes with a list of
 * PBSingleRoleZillinareInfo and a single refresh_timestamp, serialized with protobuf-net. Both
 * lists are created once and filled in place during deserialization, so they are never null. An
 * empty message yields two empty lists and a zero timestamp.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSingleRoleZillinareInfos")]
    public class PBSingleRoleZillinareInfos : global::ProtoBuf.IExtensible
    {
        public PBSingleRoleZillinareInfos() {}

        private readonly List<data.PBSingleRoleZillinareRollTimes> _roll_times = new List<data.PBSingleRoleZillinareRollTimes>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_times", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSingleRoleZillinareRollTimes> roll_times
        {
            get { return _roll_times; }
        }

        private readonly List<data.PBSingleRoleZillinareInfo> _infos = new List<data.PBSingleRoleZillinareInfo>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSingleRoleZillinareInfo> infos
        {
            get { return _infos; }
        }

        /// <summary>
        /// Tag 3 comes after both lists, but protobuf-net matches fields by tag, not by position.
        /// The order in which fields arrive on the wire does not matter.
        /// </summary>
        private uint _refresh_timestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refresh_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint refresh_timestamp
        {
            get { return _refresh_timestamp; }
            set { _refresh_timestamp = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
