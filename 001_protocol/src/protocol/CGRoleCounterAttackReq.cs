/*
 * A protobuf-net message whose only member is an optional nested hero message at field 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRoleCounterAttackReq")]
    public class CGRoleCounterAttackReq : global::ProtoBuf.IExtensible
    {
        public CGRoleCounterAttackReq() {}

        private data.PBHero _hero;
        /// <summary>
        /// Encoded as a length-prefixed embedded message; when null, the field is left out and a
        /// reader leaves hero null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
