/*
 * Reply carrying err_code under tag 1 and an optional reward message under tag 2. The reward is
 * written only when non-null, so a reply that holds only a nonzero error code decodes with reward
 * still null.
 */
using System;
using ProtoBuf;

namespace protocol
{
    // 服务器回应
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSwordExchangeAck")]
    public class GCSwordExchangeAck : global::ProtoBuf.IExtensible
    {
        private uint _err_code;
        private global::data.PBLootReward _reward;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSwordExchangeAck()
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
        /// Test reward for null rather than relying on err_code alone, since the two fields are
        /// decoded independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
