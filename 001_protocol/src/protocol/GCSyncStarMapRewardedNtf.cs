/*
 * Notification naming a map by instance_type (tag 1) and map_id (tag 2), both uint varints skipped
 * when zero. It carries no payload beyond these two ids.
 */
using System;
using ProtoBuf;

namespace protocol
{
      // 服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncStarMapRewardedNtf")]
    public class GCSyncStarMapRewardedNtf : global::ProtoBuf.IExtensible
    {
        private uint _instance_type;
        private uint _map_id;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncStarMapRewardedNtf()
        {
        }

        /// <summary>
        /// Keep tag 1 fixed; protobuf matches fields by tag number, not by the Name string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instance_type
        {
            get { return _instance_type; }
            set { _instance_type = value; }
        }
        /// <summary>
        /// A map_id of 0 is indistinguishable from an absent field, since both decode to the
        /// default 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
