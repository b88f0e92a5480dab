/*
 * Carries the list of PBWrestSlotInfoUnit entries used by PBWrestSlotDB.info, under tag 1.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWrestSlotInfo")]
    public class PBWrestSlotInfo : global::ProtoBuf.IExtensible
    {
        public PBWrestSlotInfo() {}

        /// <summary>
        /// Getter-only list: to reset it, call Clear on it instead of assigning a new list; an
        /// empty list adds no bytes.
        /// </summary>
        private readonly List<data.PBWrestSlotInfoUnit> _units = new List<data.PBWrestSlotInfoUnit>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWrestSlotInfoUnit> units
        {
            get { return _units; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
