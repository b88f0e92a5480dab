/*
 * Reply carrying err_code under tag 1 and a nested PBFightProcedure under tag 2. The procedure is
 * written length-prefixed only when non-null and decodes to null when absent, so a reply holding
 * just an error code leaves procedure null.
 */
using System;
using ProtoBuf;

namespace protocol
{
	// 服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCTestMonsterFightAck")]
    public class GCTestMonsterFightAck : global::ProtoBuf.IExtensible
    {
        private uint _err_code;
        private global::data.PBFightProcedure _procedure;
        private global::ProtoBuf.IExtension extensionObject;

        public GCTestMonsterFightAck()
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
        /// Check procedure for null before reading it, because its presence is independent of
        /// err_code on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBFightProcedure procedure
        {
            get { return _procedure; }
            set { _procedure = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
