/*
 * Sends one uint pay_id as optional protobuf field 1, varint-encoded with a default of 0, plus the
 * extension-object hook for unknown fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetRechargeBillnoReq")]
    public class CGGetRechargeBillnoReq : global::ProtoBuf.IExtensible
    {
        public CGGetRechargeBillnoReq() {}

        private uint _pay_id;
        /// <summary>
        /// pay_id 0 counts as unset and is not written, while pay_id 2 serializes as the two bytes
        /// 08 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pay_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pay_id
        {
            get { return _pay_id; }
            set { _pay_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
