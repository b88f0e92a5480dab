/*
 * Notification reporting a star value for one entry, identified by instance_type (tag 1) and id
 * (tag 2), with the value under tag 3. All three are uint varints skipped when zero, so a star of
 * 0 is never written and reads back as 0 on the receiver. Fields may arrive in any order and are
 * still assigned by tag.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncInstanceStarInfoNtf")]
    public class GCSyncInstanceStarInfoNtf : global::ProtoBuf.IExtensible
    {
        private uint _instance_type;
        private uint _id;
        private uint _star;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncInstanceStarInfoNtf()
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
        /// star is unsigned, so a negative value cannot be expressed; values up to 127 fit in one
        /// byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint star
        {
            get { return _star; }
            set { _star = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
