/*
 * Describes one unit with three optional uint fields, id, roleid and activetime at tags 1 to 3,
 * each sent as a varint and skipped when 0.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWrestSlotInfoUnit")]
    public class PBWrestSlotInfoUnit : global::ProtoBuf.IExtensible
    {
        public PBWrestSlotInfoUnit() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _roleid;
        /// <summary>
        /// Spelled roleid here while sibling messages use role_id; binary decoding matches only on
        /// tag 2, so the spelling does not affect the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        /// <summary>
        /// activetime is a plain uint with no unit fixed by this class; large values cost more,
        /// since anything from 2^28 up to uint.MaxValue takes five bytes.
        /// </summary>
        private uint _activetime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint activetime
        {
            get { return _activetime; }
            set { _activetime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
