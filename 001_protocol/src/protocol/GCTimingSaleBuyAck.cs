/*
 * Reply carrying err_code (tag 1) and a loot message (tag 2). A zero err_code is not written and a
 * null loot is not written, so the smallest possible reply is an empty byte array that decodes to
 * 0 and null.
 */
using System;
using ProtoBuf;

namespace protocol
{
	// 服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCTimingSaleBuyAck")]
    public class GCTimingSaleBuyAck : global::ProtoBuf.IExtensible
    {
        private uint _err_code;
        private global::data.PBLootReward _loot;
        private global::ProtoBuf.IExtension extensionObject;

        public GCTimingSaleBuyAck()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// Replacing loot through the setter swaps the whole reward rather than merging into it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBLootReward loot
        {
            get { return _loot; }
            set { _loot = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
