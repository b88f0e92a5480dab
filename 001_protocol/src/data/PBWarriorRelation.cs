/*
 * A protobuf-net message of two uint varints, target at tag 1 and hearts at tag 2, neither of them
 * required.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarriorRelation")]
    public class PBWarriorRelation : global::ProtoBuf.IExtensible
    {
        public PBWarriorRelation() {}

        private uint _target;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint target
        {
            get { return _target; }
            set { _target = value; }
        }

        /// <summary>
        /// 0 is the default and is omitted. For example, hearts = 5 with target = 0 encodes as just
        /// the two bytes 0x10 0x05: the key (2&lt;&lt;3)|0 followed by the value.
        /// </summary>
        private uint _hearts;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hearts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hearts
        {
            get { return _hearts; }
            set { _hearts = value; }
        }

        /// <summary>
        /// Unknown tags from input are kept here and written back on serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
