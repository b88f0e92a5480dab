/*
 * Notification listing PBSyncDeleteFromMap entries as repeated field 1, letting several entries
 * travel in one message. The list is never null: it starts empty and decoding appends each
 * received item in wire order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncDeleteFromMapNtf")]
    public class GCSyncDeleteFromMapNtf : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Reusing one instance for a second decode appends to the entries already here, so call
        /// Clear first when recycling it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::data.PBSyncDeleteFromMap> _info = new global::System.Collections.Generic.List<global::data.PBSyncDeleteFromMap>();

        public GCSyncDeleteFromMapNtf()
        {
        }

        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::data.PBSyncDeleteFromMap> info
        {
            get { return _info; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
