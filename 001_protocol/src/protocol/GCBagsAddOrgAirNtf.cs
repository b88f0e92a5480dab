/*
 * Defines a protobuf-net message carrying one data.PBOrgAir, org_air, at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddOrgAirNtf")]
    public class GCBagsAddOrgAirNtf : global::ProtoBuf.IExtensible
    {
        public GCBagsAddOrgAirNtf() {}

        private data.PBOrgAir _org_air;
        /// <summary>
        /// Only tag 1 identifies this field in the encoded bytes. Renaming the property keeps the
        /// wire format, while changing the tag does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"org_air", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBOrgAir org_air
        {
            get { return _org_air; }
            set { _org_air = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
