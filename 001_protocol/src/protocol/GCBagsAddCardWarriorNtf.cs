/*
 * Defines a protobuf-net message whose sole field is a data.PBCardWarrior named card at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBagsAddCardWarriorNtf")]
    public class GCBagsAddCardWarriorNtf : global::ProtoBuf.IExtensible
    {
        public GCBagsAddCardWarriorNtf() {}

        private data.PBCardWarrior _card;
        /// <summary>
        /// Unlike GCAddFightCardWarriorNtf, no pos travels with the card. A null card is skipped on
        /// write, and a missing one decodes as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBCardWarrior card
        {
            get { return _card; }
            set { _card = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
