/*
 * Returns a bool exist on tag 1 and an optional data.PBGmMakingUpToServerGift named gift on tag 2
 * as a protobuf-net message. It has no error code field.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCCheckCurrentGmMakingUpGiftAck")]
    public class GCCheckCurrentGmMakingUpGiftAck : global::ProtoBuf.IExtensible
    {
        public GCCheckCurrentGmMakingUpGiftAck() {}

        private bool _exist;
        /// <summary>
        /// False is the default and is not sent, so an empty body reads as exist false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool exist
        {
            get { return _exist; }
            set { _exist = value; }
        }

        private data.PBGmMakingUpToServerGift _gift;
        /// <summary>
        /// Independent of exist on the wire, since nothing in this class ties the two. gift may be
        /// null even when exist is true, so callers should check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBGmMakingUpToServerGift gift
        {
            get { return _gift; }
            set { _gift = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
