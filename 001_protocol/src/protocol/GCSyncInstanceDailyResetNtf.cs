/*
 * Notification giving the next_reset_timestamp for one instance_type, under tags 2 and 1 as uint
 * varints. It carries no per-entry id, only the type and the timestamp, and either field reads
 * back as 0 when the sender left it out.
 */
using System;
using ProtoBuf;

namespace protocol
{
    // 服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncInstanceDailyResetNtf")]
    public class GCSyncInstanceDailyResetNtf : global::ProtoBuf.IExtensible
    {
        private uint _instance_type;
        private uint _next_reset_timestamp;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncInstanceDailyResetNtf()
        {
        }

        /// <summary>
        /// Keep tag 1 fixed, since the peer matches fields by tag number rather than by the Name
        /// string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instance_type
        {
            get { return _instance_type; }
            set { _instance_type = value; }
        }
        /// <summary>
        /// Left at 0 when absent, the same as an explicit zero, since DefaultValue(0) suppresses
        /// writing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"next_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint next_reset_timestamp
        {
            get { return _next_reset_timestamp; }
            set { _next_reset_timestamp = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
