/*
 * Declares a protobuf-net message pairing an optional unsigned template_id with an optional nested
 * hero message.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRobReq")]
    public class CGRobReq : global::ProtoBuf.IExtensible
    {
        public CGRobReq() {}

        private uint _template_id;
        /// <summary>
        /// Field 1 as a varint; 0 is the default and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        /// <summary>
        /// Field 2, written as a length-prefixed embedded message; the default is null, so nothing
        /// is written when no hero is set, and hero stays null after reading a message without one.
        /// </summary>
        private data.PBHero _hero;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBHero hero
        {
            get { return _hero; }
            set { _hero = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
