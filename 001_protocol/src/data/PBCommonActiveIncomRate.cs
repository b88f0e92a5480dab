/*
 * Pairs a uint with an optional PBActiveIncomeRate message for protobuf-net serialization, under
 * field numbers 1 and 2. Unknown fields go to the extension store.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBCommonActiveIncomRate")]
    [Serializable]
    public partial class PBCommonActiveIncomRate : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encoded as a varint after key 0x08 and skipped when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint play_behavior
        {
            get
            {
                return _play_behavior;
            }
            set
            {
                _play_behavior = value;
            }
        }
        private uint _play_behavior = default(uint);

        /// <summary>
        /// Written as key 0x12, the nested message's byte length, then its contents. A null value
        /// writes nothing, and an absent field leaves the property null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"incom_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBActiveIncomeRate incom_rate
        {
            get
            {
                return _incom_rate;
            }
            set
            {
                _incom_rate = value;
            }
        }
        private data.PBActiveIncomeRate _incom_rate;
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
