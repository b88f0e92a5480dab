/*
 * Wraps a single repeated field of PBSingleTimingRewardInfo entries so the list can be sent as one
 * protobuf message.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTimingRewardInfo")]
    public class PBTimingRewardInfo : global::ProtoBuf.IExtensible
    {
        public PBTimingRewardInfo() {}

        /// <summary>
        /// Created with the object and filled in place on read, so infos is never null, and an
        /// empty message gives an empty list.
        /// </summary>
        private readonly List<data.PBSingleTimingRewardInfo> _infos = new List<data.PBSingleTimingRewardInfo>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSingleTimingRewardInfo> infos
        {
            get { return _infos; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
