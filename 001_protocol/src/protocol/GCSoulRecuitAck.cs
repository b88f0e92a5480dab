/*
 * Reply carrying an error code and a warrior id, written as protobuf varints under tags 1 and 2. A
 * zero value is never written, so an absent field and an explicit zero decode the same way, and
 * err_code reads back as 0 either way.
 */
using System;
using ProtoBuf;

namespace protocol
{
    // 服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSoulRecuitAck")]
    public class GCSoulRecuitAck : global::ProtoBuf.IExtensible
    {
        private uint _err_code;
        private uint _warrior_id;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSoulRecuitAck()
        {
        }

        /// <summary>
        /// Tag numbers, not property names, identify fields on the wire, so changing 1 or 2 breaks
        /// compatibility with the sender.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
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
