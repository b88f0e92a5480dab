/*
 * Defines a protobuf-net message carrying one data.PBEquip, equip, at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddEquipNtf")]
    public class GCBagsAddEquipNtf : global::ProtoBuf.IExtensible
    {
        public GCBagsAddEquipNtf() {}

        private data.PBEquip _equip;
        /// <summary>
        /// DataFormat.Default leaves the encoding of equip to protobuf-net's handling of its type.
        /// With no value set, equip stays null and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBEquip equip
        {
            get { return _equip; }
            set { _equip = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
