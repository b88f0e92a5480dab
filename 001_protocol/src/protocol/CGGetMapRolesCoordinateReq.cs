/*
 * Carries map_id as optional protobuf field 1, and keeps unrecognized fields in its extension
 * object so re-serializing preserves them.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetMapRolesCoordinateReq")]
    public class CGGetMapRolesCoordinateReq : global::ProtoBuf.IExtensible
    {
        public CGGetMapRolesCoordinateReq() {}

        private uint _map_id;
        /// <summary>
        /// map_id uses varint encoding: map_id 1 gives 08 01, two bytes in all, while 0 gives an
        /// empty message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
