/*
 * A protobuf-net message with a uint last_update_timestamp at tag 1 and a repeated PBStatisitics
 * list at tag 3.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWeeklyDataDB")]
    public class PBWeeklyDataDB : global::ProtoBuf.IExtensible
    {
        public PBWeeklyDataDB() {}

        /// <summary>
        /// A 0 is omitted on write, so an unset timestamp and a missing field both read back as 0.
        /// </summary>
        private uint _last_update_timestamp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_update_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_update_timestamp
        {
            get { return _last_update_timestamp; }
            set { _last_update_timestamp = value; }
        }

        /// <summary>
        /// Declared at tag 3, and the class has no member at tag 2, so a tag 2 in input maps to no
        /// property and lands in the extension object. The list is get-only, so readers append to
        /// it.
        /// </summary>
        private readonly List<data.PBStatisitics> _statistics = new List<data.PBStatisitics>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBStatisitics> statistics
        {
            get { return _statistics; }
        }

        /// <summary>
        /// Receives any undeclared tag, including tag 2, so it round-trips.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
