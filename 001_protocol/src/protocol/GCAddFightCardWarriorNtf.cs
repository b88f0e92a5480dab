/*
 * Defines a protobuf-net message that pairs an unsigned pos with a data.PBCardWarrior as field 2.
 * Either field may be absent, leaving pos at 0 or card null.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCAddFightCardWarriorNtf")]
    public class GCAddFightCardWarriorNtf : global::ProtoBuf.IExtensible
    {
        public GCAddFightCardWarriorNtf() {}

        private uint _pos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        private data.PBCardWarrior _card;
        /// <summary>
        /// A null card is not written, and a decoded message that lacks field 2 keeps card null, so
        /// readers must check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBCardWarrior card
        {
            get { return _card; }
            set { _card = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
