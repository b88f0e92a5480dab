/*
 * Wraps a single data.PBBaseWarrior as field 1 of a ProtoBuf message.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroWarrior")]
    public class PBHeroWarrior : global::ProtoBuf.IExtensible
    {
        public PBHeroWarrior() {}

        /// <summary>
        /// This is null on a new object and after decoding input without field 1. A null
        /// base_warrior is omitted, so the message then carries only extension data, if any.
        /// </summary>
        private data.PBBaseWarrior _base_warrior;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_warrior", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBaseWarrior base_warrior
        {
            get { return _base_warrior; }
            set { _base_warrior = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
