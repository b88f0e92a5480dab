/*
 * A protobuf-net message that holds a repeated uint under tag 1; the TwosComplement format writes
 * each element as a varint.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTitles")]
    public class PBTitles : global::ProtoBuf.IExtensible
    {
        public PBTitles() {}

        /// <summary>
        /// This get-only list is filled by Add, so deserializing into a reused object keeps the
        /// earlier ids. An empty list writes no bytes.
        /// </summary>
        private readonly List<uint> _title_id = new List<uint>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> title_id
        {
            get { return _title_id; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
