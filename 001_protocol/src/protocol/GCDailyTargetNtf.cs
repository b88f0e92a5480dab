/*
 * Describes a protobuf-net message that carries one optional nested data.PBDailyTargetUnit under
 * tag 1, with an extension slot for unrecognized fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCDailyTargetNtf")]
    public class GCDailyTargetNtf : global::ProtoBuf.IExtensible
    {
        public GCDailyTargetNtf() {}

        /// <summary>
        /// Stays null when tag 1 is absent from the received bytes, so readers must check it before
        /// use.
        /// </summary>
        private data.PBDailyTargetUnit _unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBDailyTargetUnit unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
