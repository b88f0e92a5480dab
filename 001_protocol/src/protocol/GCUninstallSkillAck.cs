/*
 * Reply consisting of one err_code field under tag 1, sent as a varint. Values up to 127 need a
 * single byte after the key, and zero is skipped entirely, so an all-default reply has no bytes.
 */
using System;
using ProtoBuf;

namespace protocol
{
    //服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCUninstallSkillAck")]
    public class GCUninstallSkillAck : global::ProtoBuf.IExtensible
    {
        private uint _err_code;
        private global::ProtoBuf.IExtension extensionObject;

        public GCUninstallSkillAck()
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
        /// Unknown fields from the sender are kept here so a re-serialized copy still carries them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
