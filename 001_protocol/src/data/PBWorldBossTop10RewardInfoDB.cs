/*
 * Records a role_id and loot_id pair, both optional uint varints under tags 1 and 2 that are
 * dropped when 0.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossTop10RewardInfoDB")]
    public class PBWorldBossTop10RewardInfoDB : global::ProtoBuf.IExtensible
    {
        public PBWorldBossTop10RewardInfoDB() {}

        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private uint _loot_id;
        /// <summary>
        /// Tag numbers, not property names, identify fields in the binary form, so renaming loot_id
        /// leaves the bytes unchanged, while changing tag 2 breaks any data already stored or sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint loot_id
        {
            get { return _loot_id; }
            set { _loot_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
