/*
 * Wraps a single repeated field of PBSingleRoleZillinareRoleBeatBack entries so the list can be
 * stored or sent as one protobuf message.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSingleRoleZillinareRoleBeatBackDB")]
    public class PBSingleRoleZillinareRoleBeatBackDB : global::ProtoBuf.IExtensible
    {
        public PBSingleRoleZillinareRoleBeatBackDB() {}

        /// <summary>
        /// Getter-only list created with the object. Deserializing into an existing instance
        /// appends to it, and entries are kept in wire order with no deduplication by role id.
        /// </summary>
        private readonly List<data.PBSingleRoleZillinareRoleBeatBack> _beat_back_info = new List<data.PBSingleRoleZillinareRoleBeatBack>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"beat_back_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSingleRoleZillinareRoleBeatBack> beat_back_info
        {
            get { return _beat_back_info; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
