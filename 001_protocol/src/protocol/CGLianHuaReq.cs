/*
 * Declares a protobuf-net message carrying two repeated lists of pair records, one of unique-id
 * pairs and one of unsigned pairs, each serialized as embedded messages.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGLianHuaReq")]
    public class CGLianHuaReq : global::ProtoBuf.IExtensible
    {
        public CGLianHuaReq() {}

        /// <summary>
        /// Starts as an empty list so callers can add entries directly; an empty list writes
        /// nothing, and each element becomes its own field 1 entry.
        /// </summary>
        private List<data.PBUniqueIdPair> _ids = new List<data.PBUniqueIdPair>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUniqueIdPair> ids
        {
            get { return _ids; }
            set { _ids = value; }
        }

        /// <summary>
        /// Field 2 works the same way; on reading, entries are added to the list the property
        /// holds, which is empty on a new instance.
        /// </summary>
        private List<data.PBUIntPair> _item_ids = new List<data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> item_ids
        {
            get { return _item_ids; }
            set { _item_ids = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
