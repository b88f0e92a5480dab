/*
 * Notification carrying four uint values for one entry: instance_type (tag 1), id (tag 2),
 * addtional_kill_count (tag 3) and buy_times (tag 4), each a varint. Any field equal to 0 is
 * skipped on write, so a message with only tags 1 and 2 set reads back with both counts at 0. For
 * example, type 2, id 15, count 3 and buy_times 1 encode as four two-byte key and value pairs,
 * eight bytes in all.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncInstanceMonsterAdditionalKillCountNtf")]
    public class GCSyncInstanceMonsterAdditionalKillCountNtf : global::ProtoBuf.IExtensible
    {
        private uint _instance_type;
        private uint _id;
        private uint _addtional_kill_count;
        private uint _buy_times;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncInstanceMonsterAdditionalKillCountNtf()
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
        /// The Name string matches the property name, but only tag 3 matters on the binary wire, so
        /// renaming the property keeps compatibility while renumbering does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"addtional_kill_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint addtional_kill_count
        {
            get { return _addtional_kill_count; }
            set { _addtional_kill_count = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"buy_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint buy_times
        {
            get { return _buy_times; }
            set { _buy_times = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
