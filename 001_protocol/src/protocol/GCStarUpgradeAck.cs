/*
 * Reply holding err_code (tag 1) and warrior_id (tag 2), each a uint sent as a varint; for example
 * 300 takes two bytes. Fields equal to their DefaultValue of zero are skipped when writing, so a
 * zero code adds no bytes to the message.
 */
using System;
using ProtoBuf;

namespace protocol
{
    //服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCStarUpgradeAck")]
    public class GCStarUpgradeAck : global::ProtoBuf.IExtensible
    {
        private uint _err_code;
        private uint _warrior_id;
        private global::ProtoBuf.IExtension extensionObject;

        public GCStarUpgradeAck()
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
        /// Left at 0 after decoding when tag 2 is absent, so 0 cannot be told apart from an unsent
        /// id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"warrior_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior_id
        {
            get { return _warrior_id; }
            set { _warrior_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
