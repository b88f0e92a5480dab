/*
 * Serializes to a message with no declared fields, so receiving it is itself the signal.
 */
using System;
using ProtoBuf;

namespace protocol
{
    // 通知前端有新消息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSlaveNewMsgNtf")]
    public class GCSlaveNewMsgNtf : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public GCSlaveNewMsgNtf()
        {
        }

        /// <summary>
        /// Unknown fields read off the wire are kept here, and the store is created on first use
        /// when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
