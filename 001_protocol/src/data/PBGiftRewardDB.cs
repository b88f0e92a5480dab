/*
 * Holds a repeated list of data.PBGiftReward under field 1 for ProtoBuf serialization.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGiftRewardDB")]
    public class PBGiftRewardDB : global::ProtoBuf.IExtensible
    {
        public PBGiftRewardDB() {}

        /// <summary>
        /// The list cannot be replaced, only changed. Decoding adds each gift to it in wire order,
        /// and an empty list produces no bytes.
        /// </summary>
        private readonly List<data.PBGiftReward> _gifts = new List<data.PBGiftReward>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBGiftReward> gifts
        {
            get { return _gifts; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
