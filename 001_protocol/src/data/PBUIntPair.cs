/*
 * A protobuf-net message of two independent uint values, first at tag 1 and second at tag 2, both
 * varint-encoded. Neither field is required, so an empty message decodes and both values read as
 * 0.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUIntPair")]
    public class PBUIntPair : global::ProtoBuf.IExtensible
    {
        public PBUIntPair() {}

        /// <summary>
        /// Because DefaultValue is 0, a 0 is left out on write, so a reader cannot tell an explicit
        /// 0 from a missing field.
        /// </summary>
        private uint _first;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint first
        {
            get { return _first; }
            set { _first = value; }
        }

        private uint _second;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint second
        {
            get { return _second; }
            set { _second = value; }
        }

        /// <summary>
        /// Keeps any input tags other than 1 and 2 so that they round-trip. It is created only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
