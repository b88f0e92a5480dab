/*
 * Notification wrapping one PBTimingRewardInfo message under tag 1 as the whole payload. It is
 * written length-prefixed when non-null; an absent field decodes to null, so handlers need a null
 * check.
 */
using System;
using ProtoBuf;

namespace protocol
{
	// 服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCTimingRewardChangeNft")]
    public class GCTimingRewardChangeNft : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This holds a single nested message, not a list.
        /// </summary>
        private global::data.PBTimingRewardInfo _infos;
        private global::ProtoBuf.IExtension extensionObject;

        public GCTimingRewardChangeNft()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBTimingRewardInfo infos
        {
            get { return _infos; }
            set { _infos = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
