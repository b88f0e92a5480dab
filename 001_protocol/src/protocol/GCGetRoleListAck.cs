/*
 * Reply message carrying a repeated list of login role items under tag 1, encoded with
 * protobuf-net.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetRoleListAck")]
    public class GCGetRoleListAck : global::ProtoBuf.IExtensible
    {
        public GCGetRoleListAck() {}

        /// <summary>
        /// Readonly list built at construction; protobuf-net appends decoded items to it, and an
        /// empty list means no roles were sent.
        /// </summary>
        private readonly List<PBLoginRoleListItemTransfer> _valid_roles = new List<PBLoginRoleListItemTransfer>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"valid_roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBLoginRoleListItemTransfer> valid_roles
        {
          get { return _valid_roles; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
