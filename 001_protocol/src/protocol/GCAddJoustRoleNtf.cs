/*
 * Defines a protobuf-net message bundling a data.PBRoleBaseInfo as field 1 with two unsigned
 * values, lost_coin and win_coin, as fields 2 and 3. Each field is optional and independent of the
 * others.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddJoustRoleNtf")]
    public class GCAddJoustRoleNtf : global::ProtoBuf.IExtensible
    {
        public GCAddJoustRoleNtf() {}

        private data.PBRoleBaseInfo _role_base;
        /// <summary>
        /// role_base starts as null and remains null if field 1 is absent, while the two coin
        /// fields fall back to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBRoleBaseInfo role_base
        {
            get { return _role_base; }
            set { _role_base = value; }
        }

        private uint _lost_coin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lost_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint lost_coin
        {
            get { return _lost_coin; }
            set { _lost_coin = value; }
        }

        private uint _win_coin;
        /// <summary>
        /// win_coin uses tag byte 0x18; a win_coin of 1000 encodes as 18 E8 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"win_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint win_coin
        {
            get { return _win_coin; }
            set { _win_coin = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
