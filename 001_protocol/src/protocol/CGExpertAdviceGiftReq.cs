/*
 * Request message with two uints, id on tag 1 and choose_type on tag 2, both optional and encoded
 * as varints by protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGExpertAdviceGiftReq")]
    public class CGExpertAdviceGiftReq : global::ProtoBuf.IExtensible
    {
        public CGExpertAdviceGiftReq() {}

        private uint _id;
        /// <summary>
        /// Written only when non-zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _choose_type;
        /// <summary>
        /// Independent of id: choose_type 0 is dropped even when id is sent, so id 7 alone encodes
        /// as 08 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"choose_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint choose_type
        {
            get { return _choose_type; }
            set { _choose_type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
