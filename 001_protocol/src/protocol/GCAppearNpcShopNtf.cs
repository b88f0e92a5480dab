/*
 * Defines a protobuf-net message holding a type and an end_time, both unsigned varints at tags 1
 * and 2.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAppearNpcShopNtf")]
    public class GCAppearNpcShopNtf : global::ProtoBuf.IExtensible
    {
        public GCAppearNpcShopNtf() {}

        private uint _type;
        /// <summary>
        /// type is written after tag byte 0x08 and omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private uint _end_time;
        /// <summary>
        /// end_time is a uint, so any value it holds lies between 0 and 4294967295; this class
        /// fixes no unit or epoch for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
