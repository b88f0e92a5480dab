/*
 * A client request carrying a list of protocol.ItemAcupointEngulf items at tag 1, plus two uint
 * fields, template_id and index, at tags 2 and 3.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGAcupointEngulfReq")]
    public class CGAcupointEngulfReq : global::ProtoBuf.IExtensible
    {
        public CGAcupointEngulfReq() {}

        /// <summary>
        /// Items are nested messages appended on decode; an empty list sends nothing, and the
        /// receiver sees zero items.
        /// </summary>
        private readonly List<protocol.ItemAcupointEngulf> _items = new List<protocol.ItemAcupointEngulf>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<protocol.ItemAcupointEngulf> items
        {
            get { return _items; }
        }

        private uint _template_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        /// <summary>
        /// Because 0 is omitted, index 0 and a missing index look the same; the tags may arrive in
        /// any order and still decode into the right fields.
        /// </summary>
        private uint _index;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
