/*
 * Pairs an optional PBCardWarrior message with a uint for protobuf-net, under field numbers 1 and
 * 2.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBCardWarriorFormationPosition")]
    [Serializable]
    public partial class PBCardWarriorFormationPosition : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null by default. When null, nothing is written for field 1, and a decoded message leaves
        /// it null if the field was absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBCardWarrior card
        {
            get
            {
                return _card;
            }
            set
            {
                _card = value;
            }
        }
        private data.PBCardWarrior _card;

        /// <summary>
        /// Key 0x10 then a varint, so 5 is written as 0x10 0x05. The default zero is not written,
        /// so a value of 0 and a missing field decode alike.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get
            {
                return _pos;
            }
            set
            {
                _pos = value;
            }
        }
        private uint _pos = default(uint);
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
