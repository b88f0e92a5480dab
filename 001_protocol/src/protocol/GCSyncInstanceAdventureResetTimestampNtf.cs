/*
 * Notification identifying one entry by instance_type (tag 1) and id (tag 2) and giving its
 * reset_timestamp (tag 3), all uint varints. Each field is omitted when zero, so a receiver cannot
 * tell an unsent timestamp from a timestamp of 0. The three fields decode independently, so a
 * partial message leaves the rest at 0.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncInstanceAdventureResetTimestampNtf")]
    public class GCSyncInstanceAdventureResetTimestampNtf : global::ProtoBuf.IExtensible
    {
        private uint _instance_type;
        private uint _id;
        private uint _reset_timestamp;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncInstanceAdventureResetTimestampNtf()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instance_type
        {
            get { return _instance_type; }
            set { _instance_type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Stored as uint, so it holds values from 0 to 4294967295; a value such as 1700000000
        /// takes five varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint reset_timestamp
        {
            get { return _reset_timestamp; }
            set { _reset_timestamp = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
