/*
 * Sync message placing a role on a map at an x and y position, plus a gm_pro value, all as uint
 * varints. Being unsigned, x and y can't be negative. Fields equal to 0 are not written: a role
 * moved to map 0 at (0, 0) produces only the bytes for role_id and, if non-zero, gm_pro.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSyncChangeMapCoordinate")]
    public class PBSyncChangeMapCoordinate : global::ProtoBuf.IExtensible
    {
        public PBSyncChangeMapCoordinate() {}

        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private uint _map_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }

        /// <summary>
        /// Coordinates are 32-bit unsigned. For example, x = 130 is written as 0x18 0x82 0x01, and
        /// y = 5 as 0x20 0x05.
        /// </summary>
        private uint _x;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint x
        {
            get { return _x; }
            set { _x = value; }
        }

        private uint _y;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// Tag 5, carried alongside the move. This class only transports the value and has no logic
        /// tied to it.
        /// </summary>
        private uint _gm_pro;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gm_pro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gm_pro
        {
            get { return _gm_pro; }
            set { _gm_pro = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
