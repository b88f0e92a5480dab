/*
 * Request message with one uint, show_pos, on tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGambleRaffleGoReq")]
    public class CGGambleRaffleGoReq : global::ProtoBuf.IExtensible
    {
        public CGGambleRaffleGoReq() {}

        private uint _show_pos;
        /// <summary>
        /// Varint; show_pos 0 is the default and is not written, so it decodes as 0 whether it was
        /// sent or not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"show_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint show_pos
        {
            get { return _show_pos; }
            set { _show_pos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
