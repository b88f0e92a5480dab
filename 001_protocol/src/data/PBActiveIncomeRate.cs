/*
 * Holds one protobuf-net message of six unsigned integer fields and one repeated list of
 * data.PBUIntPair entries, read and written by a ProtoBuf serializer through the ProtoContract and
 * ProtoMember attributes. Each property is a plain get/set over its backing field with no checks,
 * so any uint from 0 to 4294967295 is accepted. Unknown fields met while decoding are kept in the
 * extension object, so they survive a decode followed by a re-encode.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActiveIncomeRate")]
    public class PBActiveIncomeRate : global::ProtoBuf.IExtensible
    {
        public PBActiveIncomeRate() {}

        private uint _begin_time;
        /// <summary>
        /// The numbers 1 to 7 in ProtoMember are each member's identity on the wire, and
        /// renumbering one breaks reading data written earlier. Because DefaultValue is 0, a zero
        /// value is left off the wire and a missing field decodes as 0, so zero and absent cannot
        /// be told apart after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_time
        {
            get { return _begin_time; }
            set { _begin_time = value; }
        }

        private uint _sustained_days;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sustained_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sustained_days
        {
            get { return _sustained_days; }
            set { _sustained_days = value; }
        }

        private uint _begin_hour;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"begin_hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_hour
        {
            get { return _begin_hour; }
            set { _begin_hour = value; }
        }

        private uint _sustained_time;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sustained_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sustained_time
        {
            get { return _sustained_time; }
            set { _sustained_time = value; }
        }

        private uint _play_behavior;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint play_behavior
        {
            get { return _play_behavior; }
            set { _play_behavior = value; }
        }

        /// <summary>
        /// The list is readonly and has no setter, so decoding appends into this same instance and
        /// callers fill it with Add. An empty list writes nothing.
        /// </summary>
        private readonly List<data.PBUIntPair> _reward_rate = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> reward_rate
        {
            get { return _reward_rate; }
        }

        private uint _begin_minute;
        /// <summary>
        /// begin_minute is declared after the list yet carries number 7 while the list has 6. The
        /// number identifies the field, not its position in the class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"begin_minute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_minute
        {
            get { return _begin_minute; }
            set { _begin_minute = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
