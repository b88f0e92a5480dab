/*
 * Pairs a uint under field 1 with a list of PBDailyTargetUnit messages under field 2, for
 * protobuf-net.
 */
using System;
using System.Collections.Generic;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBDailyTargetInfos")]
    [Serializable]
    public partial class PBDailyTargetInfos : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Key 0x08. A zero value is left out of the output and decodes back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ts_reset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ts_reset
        {
            get
            {
                return _ts_reset;
            }
            set
            {
                _ts_reset = value;
            }
        }
        private uint _ts_reset = default(uint);

        /// <summary>
        /// Each unit is its own length-delimited record with key 0x12. Units are written in list
        /// order, and reading appends them in that same order.
        /// </summary>
        private readonly List<data.PBDailyTargetUnit> _units = new List<data.PBDailyTargetUnit>();
        [global::ProtoBuf.ProtoMember(2, Name = @"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBDailyTargetUnit> units
        {
            get { return _units; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
