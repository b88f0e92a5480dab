/*
 * Groups a list of role ids under one shared hurt value, with the uint at tag 1 and the ids at tag
 * 2.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossRoleHurtSort")]
    public class PBWorldBossRoleHurtSort : global::ProtoBuf.IExtensible
    {
        public PBWorldBossRoleHurtSort() {}

        private uint _hurt;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }

        private readonly List<uint> _role_id = new List<uint>();
        /// <summary>
        /// No IsPacked is set, so each id is written with its own key: three ids under 128 cost six
        /// bytes. Duplicates are kept as sent, since a List does not remove them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> role_id
        {
            get { return _role_id; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
