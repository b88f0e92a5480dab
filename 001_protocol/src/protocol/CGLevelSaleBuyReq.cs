/*
 * Declares a protobuf-net message holding one optional unsigned level, with an extension store
 * that keeps unknown fields when a message is read and written again.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLevelSaleBuyReq")]
    public class CGLevelSaleBuyReq : global::ProtoBuf.IExtensible
    {
        public CGLevelSaleBuyReq() {}

        private uint _level;
        /// <summary>
        /// Written as field 1 varint; 0 matches the default and is omitted, so a reader cannot tell
        /// 0 from unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
