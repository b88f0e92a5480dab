/*
 * Wraps a single optional data.PBEnemyInfo under tag 1 in a protobuf-net message, plus an
 * extension slot for unnamed fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCModEnemyNtf")]
    public class GCModEnemyNtf : global::ProtoBuf.IExtensible
    {
        public GCModEnemyNtf() {}

        /// <summary>
        /// Stays null if the incoming bytes lack tag 1, so consumers need a null check before
        /// reading it.
        /// </summary>
        private data.PBEnemyInfo _enemy;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBEnemyInfo enemy
        {
            get { return _enemy; }
            set { _enemy = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
