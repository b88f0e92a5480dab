/*
 * Request with instance_type at tag 1 and id at tag 2, both uint.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGAddInstanceMonsterKillCountReq")]
    public class CGAddInstanceMonsterKillCountReq : global::ProtoBuf.IExtensible
    {
        public CGAddInstanceMonsterKillCountReq() {}

        private uint _instance_type;
        /// <summary>
        /// The fields are encoded one after another: instance_type 2 and id 150 yield 08 02 10 96
        /// 01, five bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instance_type
        {
            get { return _instance_type; }
            set { _instance_type = value; }
        }

        private uint _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
