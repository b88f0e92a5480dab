/*
 * Defines a protobuf-net contract whose field 1 is a repeated list of PBRelyOnCard entries. The
 * list is created once and has no setter, so reading adds to the existing list instead of
 * replacing it. Undeclared fields are kept in an extension object created on demand.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRelyOnCardListAck")]
    public class GCRelyOnCardListAck : global::ProtoBuf.IExtensible
    {
        public GCRelyOnCardListAck() {}

        private readonly List<data.PBRelyOnCard> _card = new List<data.PBRelyOnCard>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBRelyOnCard> card
        {
            get { return _card; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
