/*
 * Protobuf-net message with a month number, a repeated list of unsigned day values and a list of
 * PBSignRewardInfo records.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSignIn")]
    public class PBSignIn : global::ProtoBuf.IExtensible
    {
        public PBSignIn() {}

        private uint _month;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint month
        {
            get { return _month; }
            set { _month = value; }
        }

        /// <summary>
        /// Repeated uints are not packed here, so each day gets its own key: days [3, 5] encode as
        /// 0x10 0x03 0x10 0x05. Duplicate or out-of-order days are kept as given.
        /// </summary>
        private readonly List<uint> _days = new List<uint>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> days
        {
            get { return _days; }
        }

        /// <summary>
        /// Each record is a length-delimited item under tag 3. The list is never null.
        /// </summary>
        private readonly List<data.PBSignRewardInfo> _reward_info = new List<data.PBSignRewardInfo>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSignRewardInfo> reward_info
        {
            get { return _reward_info; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
