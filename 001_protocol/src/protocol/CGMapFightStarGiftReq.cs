/*
 * A protobuf-net message whose only payload is an optional unsigned gift_id, alongside the usual
 * extension store.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGMapFightStarGiftReq")]
    public class CGMapFightStarGiftReq : global::ProtoBuf.IExtensible
    {
        public CGMapFightStarGiftReq() {}

        private uint _gift_id;
        /// <summary>
        /// Field 1 as a varint; a gift_id of 0 is the default and is not written, so a reader sees
        /// 0 either way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gift_id
        {
            get { return _gift_id; }
            set { _gift_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
