/*
 * Declares a protobuf-net message with a single optional unsigned warrior value and an extension
 * store for unrecognised fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSaveWarriorDevelopReq")]
    public class CGSaveWarriorDevelopReq : global::ProtoBuf.IExtensible
    {
        public CGSaveWarriorDevelopReq() {}

        private uint _warrior;
        /// <summary>
        /// Field 1 as a varint; a warrior of 0 equals the default and is not serialized, so the
        /// receiver reads 0 either way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior
        {
            get { return _warrior; }
            set { _warrior = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
