/*
 * Notification carrying kill_times for one entry keyed by instance_type (tag 1) and id (tag 2).
 * Each uint is sent as a varint and left out when zero, so decoding a message without tag 3 yields
 * kill_times 0. The class only holds decoded values and does no arithmetic on them.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncMonsterKillTimesNtf")]
    public class GCSyncMonsterKillTimesNtf : global::ProtoBuf.IExtensible
    {
        private uint _instance_type;
        private uint _id;
        private uint _kill_times;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncMonsterKillTimesNtf()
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
        /// A kill_times of 200 encodes as a one-byte key plus two value bytes, three bytes for the
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"kill_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint kill_times
        {
            get { return _kill_times; }
            set { _kill_times = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
