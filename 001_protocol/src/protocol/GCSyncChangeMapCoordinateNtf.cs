/*
 * Notification carrying a batch of PBSyncChangeMapCoordinate entries as repeated field 1, so one
 * message can hold several entries at once. Items keep the order they were written in, and an
 * empty batch encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncChangeMapCoordinateNtf")]
    public class GCSyncChangeMapCoordinateNtf : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and getter-only: callers add to this list, and decoding fills it in place
        /// instead of assigning a new one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::data.PBSyncChangeMapCoordinate> _info = new global::System.Collections.Generic.List<global::data.PBSyncChangeMapCoordinate>();

        public GCSyncChangeMapCoordinateNtf()
        {
        }

        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::data.PBSyncChangeMapCoordinate> info
        {
            get { return _info; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
