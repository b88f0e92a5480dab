/*
 * Request message holding a single uint named type on tag 1; unknown tags are retained through the
 * extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGDailyTargetRewardReq")]
    public class CGDailyTargetRewardReq : global::ProtoBuf.IExtensible
    {
        public CGDailyTargetRewardReq() {}

        private uint _type;
        /// <summary>
        /// Varint-encoded; a type of 0 matches the default and is not sent, while 1 encodes as 08
        /// 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
