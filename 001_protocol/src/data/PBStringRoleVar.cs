/*
 * Holds one string value keyed by a uint id as a protobuf message. The string is written as UTF-8
 * under tag 2.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStringRoleVar")]
    public class PBStringRoleVar : global::ProtoBuf.IExtensible
    {
        public PBStringRoleVar() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue must stay equal. A value equal to the default is not
        /// written, and an absent tag 2 leaves the initializer's value in place, so a freshly read
        /// message never yields null here.
        /// </summary>
        private string _val = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string val
        {
            get { return _val; }
            set { _val = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
