/*
 * Declares a protobuf-net message carrying one optional boolean, add_attack_rate, plus an
 * extension store for unknown fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRoleJoustReq")]
    public class CGRoleJoustReq : global::ProtoBuf.IExtensible
    {
        public CGRoleJoustReq() {}

        private bool _add_attack_rate;
        /// <summary>
        /// Field 1 as a varint: true is sent as tag 0x08 then 0x01, while false is the default and
        /// is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"add_attack_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool add_attack_rate
        {
            get { return _add_attack_rate; }
            set { _add_attack_rate = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
