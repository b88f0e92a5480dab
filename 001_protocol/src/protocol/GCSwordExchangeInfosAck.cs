/*
 * Reply that lists entries as repeated PBUIntPair messages under tag 1. An empty list writes
 * nothing, and decoding an empty message leaves the list empty rather than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    // 服务器回应 
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSwordExchangeInfosAck")]
    public class GCSwordExchangeInfosAck : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is created with the object and has no setter, so the deserializer appends
        /// decoded items into this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::data.PBUIntPair> _exchange_ids = new global::System.Collections.Generic.List<global::data.PBUIntPair>();

        public GCSwordExchangeInfosAck()
        {
        }

        [global::ProtoBuf.ProtoMember(1, Name = @"exchange_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::data.PBUIntPair> exchange_ids
        {
            get { return _exchange_ids; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
