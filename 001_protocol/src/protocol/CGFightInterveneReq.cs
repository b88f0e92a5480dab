/*
 * Request message with two uints, des_value on tag 1 and camp1_win on tag 2, encoded by
 * protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFightInterveneReq")]
    public class CGFightInterveneReq : global::ProtoBuf.IExtensible
    {
        public CGFightInterveneReq() {}

        private uint _des_value;
        /// <summary>
        /// Varint; 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"des_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint des_value
        {
            get { return _des_value; }
            set { _des_value = value; }
        }

        private uint _camp1_win;
        /// <summary>
        /// Any non-zero value is transmitted, and 0 is omitted, so the receiver sees 0 for both an
        /// explicit 0 and an absent field; camp1_win 1 encodes as 10 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"camp1_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint camp1_win
        {
            get { return _camp1_win; }
            set { _camp1_win = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
