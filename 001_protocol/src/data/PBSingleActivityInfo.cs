/*
 * Protobuf-net message pairing a numeric id with an opaque byte payload.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSingleActivityInfo")]
    public class PBSingleActivityInfo : global::ProtoBuf.IExtensible
    {
        public PBSingleActivityInfo() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Carried as raw length-delimited bytes, and nothing in this class decodes them, so the
        /// reader must know their format. The default is null, and a null array is omitted. The
        /// getter and setter hold the array by reference, so changes made through one caller's
        /// reference are seen by everyone holding it.
        /// </summary>
        private byte[] _activity_data;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] activity_data
        {
            get { return _activity_data; }
            set { _activity_data = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
