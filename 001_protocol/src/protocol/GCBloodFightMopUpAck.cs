/*
 * Returns five optional protobuf-net fields, tagged 1 to 5: an error_code, a win flag, a
 * data.PBLootReward, a star count and a factor. The integers and the flag default to zero or false
 * and are omitted at that value, while rewards defaults to null. Unlike most replies in this
 * namespace, the code field is named error_code rather than err_code.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCBloodFightMopUpAck")]
    public class GCBloodFightMopUpAck : global::ProtoBuf.IExtensible
    {
        public GCBloodFightMopUpAck() {}

        private uint _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        private bool _win;
        /// <summary>
        /// A bool with TwosComplement is a varint of 0 or 1. False equals the default and is not
        /// written, so a missing win reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }

        private data.PBLootReward _rewards;
        /// <summary>
        /// Null unless the sender set it, since protobuf-net skips null on write. Check for null
        /// before reading rewards.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBLootReward rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }

        private uint _stars;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint stars
        {
            get { return _stars; }
            set { _stars = value; }
        }

        private uint _factor;
        /// <summary>
        /// The key byte for tag 5 is (5 &lt;&lt; 3) | 0 = 40. A zero factor is not sent and reads
        /// back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"factor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
