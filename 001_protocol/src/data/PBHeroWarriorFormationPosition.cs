/*
 * Places a data.PBHeroWarrior at a uint pos in a ProtoBuf message, with hero as field 1 and pos as
 * field 2.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroWarriorFormationPosition")]
    public class PBHeroWarriorFormationPosition : global::ProtoBuf.IExtensible
    {
        public PBHeroWarriorFormationPosition() {}

        /// <summary>
        /// hero may be null, and nothing here requires it to be set before encoding.
        /// </summary>
        private data.PBHeroWarrior _hero;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBHeroWarrior hero
        {
            get { return _hero; }
            set { _hero = value; }
        }

        /// <summary>
        /// pos is stored without checks. Its default is 0, which is not written and decodes back as
        /// 0.
        /// </summary>
        private uint _pos;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
