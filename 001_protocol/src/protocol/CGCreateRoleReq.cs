/*
 * Request message with three fields on tags 1 to 3 and three more on tags 10 to 12, all optional
 * and mapped by protobuf-net. Strings fall back to "" and numbers to 0, and those defaults are
 * never written, so a fully default instance encodes to zero bytes. The gap between 3 and 10 is
 * part of the wire contract: tag numbers, not member order, identify fields, so none may be
 * renumbered or reused without breaking peers.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGCreateRoleReq")]
    public class CGCreateRoleReq : global::ProtoBuf.IExtensible
    {
        public CGCreateRoleReq() {}

        private string _nick = "";
        /// <summary>
        /// Tag 1 string; written as key byte 0x0A (1&lt;&lt;3|2), then the UTF-8 length and bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nick
        {
            get { return _nick; }
            set { _nick = value; }
        }

        private uint _gender;
        /// <summary>
        /// Varint on tag 2; 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        private uint _role;
        /// <summary>
        /// Tag 3 is independent of gender; both are uints with 0 as their unsent default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role
        {
            get { return _role; }
            set { _role = value; }
        }

        private uint _platform_gender;
        /// <summary>
        /// Tag 10 still fits a one-byte key, 0x50 (10&lt;&lt;3|0); tags up to 15 do, and tag 16 and
        /// above need two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"platform_gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint platform_gender
        {
            get { return _platform_gender; }
            set { _platform_gender = value; }
        }

        private string _province = "";
        /// <summary>
        /// Tag 11 string with key byte 0x5A; dropped when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"province", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string province
        {
            get { return _province; }
            set { _province = value; }
        }

        private string _inviter_platform_id = "";
        /// <summary>
        /// Tag 12 string; like the other strings here, an empty value and a missing one decode the
        /// same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"inviter_platform_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inviter_platform_id
        {
            get { return _inviter_platform_id; }
            set { _inviter_platform_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
