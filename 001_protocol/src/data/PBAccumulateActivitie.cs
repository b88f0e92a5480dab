/*
 * Protobuf message that combines a shared base activity record with a list of reward tiers, a
 * next-id counter and a list of unsigned-integer pairs. protobuf-net reads and writes each
 * property under its tag number (1, 11, 12, 13), so the tags, not the property names, fix the wire
 * format. Fields this type does not declare are kept in the extension object on read and written
 * back on write.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAccumulateActivitie")]
    public class PBAccumulateActivitie : global::ProtoBuf.IExtensible
    {
        public PBAccumulateActivitie() {}

        /// <summary>
        /// Null until it is assigned or read from a message, and a null value is not written.
        /// </summary>
        private data.PBBaseActivity _base_activity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBaseActivity base_activity
        {
            get { return _base_activity; }
            set { _base_activity = value; }
        }

        /// <summary>
        /// The list is created once and exposed without a setter, so protobuf-net fills it by
        /// appending while reading. Reading into an instance that already has entries adds to them
        /// instead of replacing them.
        /// </summary>
        private readonly List<data.PBAccumulateRewardActivityPrimitive> _activities = new List<data.PBAccumulateRewardActivityPrimitive>();
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"activities", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBAccumulateRewardActivityPrimitive> activities
        {
            get { return _activities; }
        }

        /// <summary>
        /// Because the default is 0, a zero value is left out of the output, and a fresh instance
        /// read from a message without this field keeps 0.
        /// </summary>
        private uint _next_activity_id;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"next_activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint next_activity_id
        {
            get { return _next_activity_id; }
            set { _next_activity_id = value; }
        }

        private readonly List<data.PBUIntPair> _statistics = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> statistics
        {
            get { return _statistics; }
        }

        /// <summary>
        /// Extensible.GetExtensionObject creates this lazily when createIfMissing is true;
        /// otherwise it stays null until unknown fields are read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
