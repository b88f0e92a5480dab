/*
 * Protobuf-net message holding next_reset_timestamp and a repeated list of
 * PBSingleSchoolChallengeInfo records.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSchoolChallengeInfo")]
    public class PBSchoolChallengeInfo : global::ProtoBuf.IExtensible
    {
        public PBSchoolChallengeInfo() {}

        /// <summary>
        /// A 32-bit unsigned value whose unit or epoch this class does not define. 0 is the default
        /// and is not written, so an absent field reads as 0.
        /// </summary>
        private uint _next_reset_timestamp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"next_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint next_reset_timestamp
        {
            get { return _next_reset_timestamp; }
            set { _next_reset_timestamp = value; }
        }

        /// <summary>
        /// Never null. Decoding appends records in wire order to the existing list.
        /// </summary>
        private readonly List<data.PBSingleSchoolChallengeInfo> _info = new List<data.PBSingleSchoolChallengeInfo>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSingleSchoolChallengeInfo> info
        {
            get { return _info; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
