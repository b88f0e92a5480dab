/*
 * Notification pairing an instance_type (tag 1) with a current_instance_object_id (tag 2), both
 * uint varints. Both default to 0, and because zero values are not written, a message with type 0
 * and id 0 serializes to an empty byte array.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncCurrentInstanceObjectIdNtf")]
    public class GCSyncCurrentInstanceObjectIdNtf : global::ProtoBuf.IExtensible
    {
        private uint _instance_type;
        private uint _current_instance_object_id;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncCurrentInstanceObjectIdNtf()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instance_type
        {
            get { return _instance_type; }
            set { _instance_type = value; }
        }
        /// <summary>
        /// Varint size grows with the value: an id of 127 takes one byte, 128 takes two, and the
        /// largest uint takes five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"current_instance_object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint current_instance_object_id
        {
            get { return _current_instance_object_id; }
            set { _current_instance_object_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
