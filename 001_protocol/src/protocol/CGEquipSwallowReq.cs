/*
 * Request message with one data.PBUniqueId plus two repeated fields, a list of data.PBUniqueId and
 * a list of data.PBUIntPair, on tags 1 to 3. The lists are read-only properties created empty with
 * the object: callers and protobuf-net fill them with Add, and decoding appends to whatever the
 * list already holds.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGEquipSwallowReq")]
    public class CGEquipSwallowReq : global::ProtoBuf.IExtensible
    {
        public CGEquipSwallowReq() {}

        private data.PBUniqueId _id;
        /// <summary>
        /// Reference field whose declared default is null; nothing is written while it is null, and
        /// the receiver gets null when no id was set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private readonly List<data.PBUniqueId> _swallow_equips = new List<data.PBUniqueId>();
        /// <summary>
        /// Each element is written as its own tag-2 entry; an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"swallow_equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUniqueId> swallow_equips
        {
            get { return _swallow_equips; }
        }

        private readonly List<data.PBUIntPair> _swallow_fragments = new List<data.PBUIntPair>();
        /// <summary>
        /// Tag 3 entries, one per element, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"swallow_fragments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUIntPair> swallow_fragments
        {
            get { return _swallow_fragments; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
