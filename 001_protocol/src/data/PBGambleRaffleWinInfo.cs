/*
 * Groups two uints, a nick string and a nested data.PBLootReward into one ProtoBuf message,
 * numbered 1 to 4 in declaration order.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleWinInfo")]
    public class PBGambleRaffleWinInfo : global::ProtoBuf.IExtensible
    {
        public PBGambleRaffleWinInfo() {}

        private uint _times;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint times
        {
            get { return _times; }
            set { _times = value; }
        }

        /// <summary>
        /// Starts as the empty string, so a fresh object returns "" rather than null. An empty nick
        /// equals the DefaultValue and is not written.
        /// </summary>
        private string _nick = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nick
        {
            get { return _nick; }
            set { _nick = value; }
        }

        /// <summary>
        /// No default object is created: loot stays null until it is assigned or decoded, and a
        /// null loot is left out of the encoded message.
        /// </summary>
        private data.PBLootReward _loot;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward loot
        {
            get { return _loot; }
            set { _loot = value; }
        }

        /// <summary>
        /// grade is field 4. As with times, 0 is omitted on encode and restored as 0 on decode.
        /// </summary>
        private uint _grade;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
