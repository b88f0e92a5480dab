/*
 * Defines a protobuf-net message carrying one data.PBSkill, skill, at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddSkillNtf")]
    public class GCBagsAddSkillNtf : global::ProtoBuf.IExtensible
    {
        public GCBagsAddSkillNtf() {}

        private data.PBSkill _skill;
        /// <summary>
        /// Declared optional, so protobuf-net raises no error when field 1 is absent; skill is then
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBSkill skill
        {
            get { return _skill; }
            set { _skill = value; }
        }

        /// <summary>
        /// Passed by ref to Extensible.GetExtensionObject, which can create it on first use and
        /// store it back here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
