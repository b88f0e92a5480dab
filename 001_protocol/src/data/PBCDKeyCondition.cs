/*
 * Pairs a string with a uint as one protobuf-net message, under field numbers 1 and 2.
 * PBCDKeyGift121 and PBCDKeyGift12N each carry a list of these messages.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBCDKeyCondition")]
    [Serializable]
    public partial class PBCDKeyCondition : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Omitted on write when empty, so an empty string and a missing field both decode to the
        /// same empty default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }
        private string _key = "";

        /// <summary>
        /// Written as key 0x10 followed by a varint. Zero is the default and is not written, so a
        /// receiver cannot tell an explicit 0 from an absent value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint val
        {
            get
            {
                return _val;
            }
            set
            {
                _val = value;
            }
        }
        private uint _val = default(uint);
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
