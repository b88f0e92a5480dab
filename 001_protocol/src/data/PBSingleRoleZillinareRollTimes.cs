/*
 * Pairs equaliy_flag with a roll_times count as one protobuf message; PBSingleRoleZillinareInfos
 * holds these in its own roll_times list. Both fields are uint varints left out when zero, so
 * readers see 0 for any field the sender did not write.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSingleRoleZillinareRollTimes")]
    public class PBSingleRoleZillinareRollTimes : global::ProtoBuf.IExtensible
    {
        public PBSingleRoleZillinareRollTimes() {}

        private uint _equaliy_flag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equaliy_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint equaliy_flag
        {
            get { return _equaliy_flag; }
            set { _equaliy_flag = value; }
        }

        /// <summary>
        /// Tag 2, unsigned 32-bit, with a range of 0 to 4294967295. Nothing in this class bounds it
        /// to a smaller range.
        /// </summary>
        private uint _roll_times;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roll_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint roll_times
        {
            get { return _roll_times; }
            set { _roll_times = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
