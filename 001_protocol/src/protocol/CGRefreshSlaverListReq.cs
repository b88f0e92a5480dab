/*
 * Declares a protobuf-net message with no data fields, so an encoded instance is empty except for
 * unknown fields kept in its extension store.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGRefreshSlaverListReq")]
    public class CGRefreshSlaverListReq : global::ProtoBuf.IExtensible
    {
        public CGRefreshSlaverListReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
