/*
 * Request with an index at tag 1 and a warrior_template_id at tag 2, both optional uint varints.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGAcupointSaveReq")]
    public class CGAcupointSaveReq : global::ProtoBuf.IExtensible
    {
        public CGAcupointSaveReq() {}

        private uint _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private uint _warrior_template_id;
        /// <summary>
        /// Uses the same two tags and types as CGChangeAcupointReq, so the bytes alone cannot tell
        /// the two messages apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"warrior_template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior_template_id
        {
            get { return _warrior_template_id; }
            set { _warrior_template_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
