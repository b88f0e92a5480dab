/*
 * Declares a protobuf-net message with two optional unsigned values, pos and templateid, each
 * varint-encoded and omitted when zero.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRelyOnSetFormationReq")]
    public class CGRelyOnSetFormationReq : global::ProtoBuf.IExtensible
    {
        public CGRelyOnSetFormationReq() {}

        /// <summary>
        /// Field 1; pos 0 is the default and is not written, so a pos of 0 looks the same on the
        /// wire as an unset pos.
        /// </summary>
        private uint _pos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        /// <summary>
        /// Field 2, same rule; for example templateid 5 with pos 2 encodes as four bytes: 0x08 0x02
        /// 0x10 0x05.
        /// </summary>
        private uint _templateid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint templateid
        {
            get { return _templateid; }
            set { _templateid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
