/*
 * Holds a type value under tag 1 and a nested data.PBNpcShopInfoDB under tag 2 in a protobuf-net
 * message, both optional. Unlike GCRefreshNpcShopAck, it has no error code, and its tags start at
 * type.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCNpcShopInfoAck")]
    public class GCNpcShopInfoAck : global::ProtoBuf.IExtensible
    {
        public GCNpcShopInfoAck() {}

        private uint _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Null until tag 2 is decoded. In GCRefreshNpcShopAck the matching info field uses tag 3.
        /// </summary>
        private data.PBNpcShopInfoDB _info;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBNpcShopInfoDB info
        {
            get { return _info; }
            set { _info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
