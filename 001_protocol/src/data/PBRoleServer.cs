/*
 * Protobuf-net message grouping five per-role records, each a separate nested message under tags 1
 * to 5: gamble, rely_on, slave, npc_shop and sword_arena_info. Every field is optional and
 * defaults to null, so an instance can carry any subset, and an unset record costs no bytes when
 * serialized. Code reading this object must null-check each member, since a missing field leaves
 * it unassigned.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleServer")]
    public class PBRoleServer : global::ProtoBuf.IExtensible
    {
        public PBRoleServer() {}

        /// <summary>
        /// Assigning a new object replaces the whole record. The setter does no merging with the
        /// previous value.
        /// </summary>
        private data.PBGambleRaffleRoleDB _gamble;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gamble", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBGambleRaffleRoleDB gamble
        {
            get { return _gamble; }
            set { _gamble = value; }
        }

        private data.PBRelyOnRole _rely_on;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rely_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBRelyOnRole rely_on
        {
            get { return _rely_on; }
            set { _rely_on = value; }
        }

        private data.PBSlaveSysDB _slave;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slave", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBSlaveSysDB slave
        {
            get { return _slave; }
            set { _slave = value; }
        }

        private data.PBNpcShopRole _npc_shop;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"npc_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBNpcShopRole npc_shop
        {
            get { return _npc_shop; }
            set { _npc_shop = value; }
        }

        /// <summary>
        /// The property and proto field are named sword_arena_info while the type is
        /// PBSwordArenaInfos. The wire uses only tag 5, so the names do not have to match.
        /// </summary>
        private data.PBSwordArenaInfos _sword_arena_info;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sword_arena_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBSwordArenaInfos sword_arena_info
        {
            get { return _sword_arena_info; }
            set { _sword_arena_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
