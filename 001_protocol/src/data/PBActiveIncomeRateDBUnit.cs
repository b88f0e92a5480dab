/*
 * Pairs a uint play_behavior (field 1) with one nested data.PBCommonActiveIncomRate (field 2) as a
 * ProtoBuf message. A zero play_behavior is not written and decodes back as 0.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActiveIncomeRateDBUnit")]
    public class PBActiveIncomeRateDBUnit : global::ProtoBuf.IExtensible
    {
        public PBActiveIncomeRateDBUnit() {}

        private uint _play_behavior;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint play_behavior
        {
            get { return _play_behavior; }
            set { _play_behavior = value; }
        }

        private data.PBCommonActiveIncomRate _data;
        /// <summary>
        /// This reference field defaults to null. While null it is left out on encode, and it stays
        /// null after decoding a message without field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBCommonActiveIncomRate data
        {
            get { return _data; }
            set { _data = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
