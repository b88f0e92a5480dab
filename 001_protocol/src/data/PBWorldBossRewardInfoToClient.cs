/*
 * Holds one world-boss reward row for the client as a protobuf-net message, with five optional
 * scalar fields under tags 1 to 5 and a store for fields this class does not know. Each uint is
 * written as a varint. A field still equal to its default (0 or false) is left off the wire, so a
 * reader cannot tell zero from absent.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossRewardInfoToClient")]
    public class PBWorldBossRewardInfoToClient : global::ProtoBuf.IExtensible
    {
        public PBWorldBossRewardInfoToClient() {}

        private uint _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private uint _role_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private uint _loot_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint loot_id
        {
            get { return _loot_id; }
            set { _loot_id = value; }
        }

        private uint _hurt;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }

        private bool _is_last_hurt;
        /// <summary>
        /// The bool goes out as a varint 0 or 1, and only true is ever written because false is the
        /// default; true at tag 5 costs two bytes, key 0x28 then 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_last_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_last_hurt
        {
            get { return _is_last_hurt; }
            set { _is_last_hurt = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields met while reading that have no matching tag are kept here, so a read-then-write
        /// round trip does not drop them; with createIfMissing false the library hands back the
        /// field as is, which stays null while none were seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
