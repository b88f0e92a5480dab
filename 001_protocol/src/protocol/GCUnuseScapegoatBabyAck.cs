/*
 * Reply whose only field is err_code under tag 1, a uint varint omitted when zero. Fields the
 * sender adds beyond tag 1 are not lost: the extension object stores them and writes them back if
 * this instance is serialized again.
 */
using System;
using ProtoBuf;

namespace protocol
{
    //服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCUnuseScapegoatBabyAck")]
    public class GCUnuseScapegoatBabyAck : global::ProtoBuf.IExtensible
    {
        private uint _err_code;
        private global::ProtoBuf.IExtension extensionObject;

        public GCUnuseScapegoatBabyAck()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
