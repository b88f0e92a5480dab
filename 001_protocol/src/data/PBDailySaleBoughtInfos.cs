/*
 * Holds a list of PBUIntPair messages under field 1 and a uint under field 2, for protobuf-net.
 */
using System;
using System.Collections.Generic;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBDailySaleBoughtInfos")]
    [Serializable]
    public partial class PBDailySaleBoughtInfos : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Duplicates are kept. Decoding into an existing instance appends to this list, so a
        /// reused object needs its list cleared first.
        /// </summary>
        private readonly List<data.PBUIntPair> _infos = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(1, Name = @"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> infos
        {
            get { return _infos; }
        }

        /// <summary>
        /// Key 0x10. Zero is omitted on write and is also the value read back when the field is
        /// missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                _timestamp = value;
            }
        }
        private uint _timestamp = default(uint);

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
