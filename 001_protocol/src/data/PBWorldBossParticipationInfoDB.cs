/*
 * A protobuf-net message that pairs a role_id with a hurt value, both uint varints, at tags 1 and
 * 2.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossParticipationInfoDB")]
    public class PBWorldBossParticipationInfoDB : global::ProtoBuf.IExtensible
    {
        public PBWorldBossParticipationInfoDB() {}

        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Varint example: hurt = 1000 is written as key 0x10 followed by 0xE8 0x07. The low seven
        /// bits, 104, go first with the continuation bit set, then the remaining 7.
        /// </summary>
        private uint _hurt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }

        /// <summary>
        /// Stores unknown input tags so that they round-trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
