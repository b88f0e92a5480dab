/*
 * Request with no fields, sent purely as a signal, that encodes to nothing beyond any retained
 * unknown fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGChangeIconStatusReq")]
    public class CGChangeIconStatusReq : global::ProtoBuf.IExtensible
    {
        public CGChangeIconStatusReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
