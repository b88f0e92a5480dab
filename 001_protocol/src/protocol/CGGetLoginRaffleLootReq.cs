/*
 * Sends one uint pos as optional protobuf field 1. Unknown fields read from the wire are held in
 * the extension object and written out again.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetLoginRaffleLootReq")]
    public class CGGetLoginRaffleLootReq : global::ProtoBuf.IExtensible
    {
        public CGGetLoginRaffleLootReq() {}

        private uint _pos;
        /// <summary>
        /// pos 0 equals the DefaultValue, so it is not written, and a missing field decodes back to
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
