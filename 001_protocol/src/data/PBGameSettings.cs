/*
 * Collects data.PBGameSetting entries as repeated field 1 of a ProtoBuf message.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGameSettings")]
    public class PBGameSettings : global::ProtoBuf.IExtensible
    {
        public PBGameSettings() {}

        /// <summary>
        /// The list reference is read-only, so decoding and callers both add to the same list.
        /// Entries keep list order, entries with the same id are not filtered out, and an empty
        /// list encodes to nothing.
        /// </summary>
        private readonly List<data.PBGameSetting> _settings = new List<data.PBGameSetting>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBGameSetting> settings
        {
            get { return _settings; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
