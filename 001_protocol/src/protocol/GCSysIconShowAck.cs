/*
 * Reply with two uint values, id under tag 1 and type under tag 2, each a varint left off the wire
 * when zero. Decoding an empty message yields id 0 and type 0, so a receiver cannot tell those
 * apart from unsent fields.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSysIconShowAck")]
    public class GCSysIconShowAck : global::ProtoBuf.IExtensible
    {
        private uint _id;
        private uint _type;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSysIconShowAck()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The lowercase property named type is legal C# and is matched by tag 2, not by its name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
