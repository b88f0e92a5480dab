/*
 * Request message pairing a role_id number with a device string, encoded by protobuf-net as tags 1
 * and 2.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGChooseRoleReq")]
    public class CGChooseRoleReq : global::ProtoBuf.IExtensible
    {
        public CGChooseRoleReq() {}

        private uint _role_id;
        /// <summary>
        /// Encoded as a plain varint (TwosComplement), not zigzag; role_id 0 equals the default and
        /// is omitted, so the receiver cannot tell 0 from not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private string _device = "";
        /// <summary>
        /// Tag 2 string; an empty device is dropped from the payload and decodes back as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// Keeps unrecognized tags so that re-encoding the message does not lose them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
