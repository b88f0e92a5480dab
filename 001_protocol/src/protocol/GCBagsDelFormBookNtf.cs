/*
 * Defines a protobuf-net message with the same shape as GCBagsDelEquipNtf: a single
 * data.PBUniqueId id at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsDelFormBookNtf")]
    public class GCBagsDelFormBookNtf : global::ProtoBuf.IExtensible
    {
        public GCBagsDelFormBookNtf() {}

        private data.PBUniqueId _id;
        /// <summary>
        /// DefaultValue(null) matches the field's implicit initial value, so an unset id and a
        /// missing field both leave id null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
