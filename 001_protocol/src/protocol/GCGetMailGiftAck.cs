/*
 * Reply message with four optional fields, tagged 1 to 4: an error code, a mail title, a
 * loot-reward sub-message and a numeric id.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCGetMailGiftAck")]
    public class GCGetMailGiftAck : global::ProtoBuf.IExtensible
    {
        public GCGetMailGiftAck() {}

        private uint _err_code;
        /// <summary>
        /// The tags, not the member order, fix the wire layout; id sits at tag 4 after reward, and
        /// renumbering any member breaks decoding on the other side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
          get { return _err_code; }
          set { _err_code = value; }
        }

        private string _mail_title = "";
        /// <summary>
        /// Initialized to the empty string to match DefaultValue, so an empty title is not sent and
        /// an absent one reads as empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mail_title
        {
          get { return _mail_title; }
          set { _mail_title = value; }
        }

        private data.PBLootReward _reward;
        /// <summary>
        /// Reference-typed sub-message that stays null when absent on the wire, so callers must
        /// check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward reward
        {
          get { return _reward; }
          set { _reward = value; }
        }

        private uint _id;
        /// <summary>
        /// Varint under tag 4; zero is the default and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
          get { return _id; }
          set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
