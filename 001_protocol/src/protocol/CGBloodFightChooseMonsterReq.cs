/*
 * Request carrying a single uint index at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGBloodFightChooseMonsterReq")]
    public class CGBloodFightChooseMonsterReq : global::ProtoBuf.IExtensible
    {
        public CGBloodFightChooseMonsterReq() {}

        /// <summary>
        /// Shaped exactly like CGBloodFightChooseBuffReq, so the receiver must learn the message
        /// type from outside the payload to pick the right class.
        /// </summary>
        private uint _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
