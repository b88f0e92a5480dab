/*
 * A protobuf-net message that wraps a single repeated field of PBTimingSale entries under tag 1.
 * Wire tags this class does not declare are kept in the extension object, so they are written back
 * out when the message is serialized again.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTimingSaleListDB")]
    public class PBTimingSaleListDB : global::ProtoBuf.IExtensible
    {
        public PBTimingSaleListDB() {}

        /// <summary>
        /// The list is created once and has no setter, so protobuf-net fills it by calling Add on
        /// this instance. Deserializing into an object that already holds entries appends to them.
        /// </summary>
        private readonly List<data.PBTimingSale> _timing_sales = new List<data.PBTimingSale>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timing_sales", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBTimingSale> timing_sales
        {
            get { return _timing_sales; }
        }

        /// <summary>
        /// Holds wire fields whose tags this class does not declare. It is created lazily, and only
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
