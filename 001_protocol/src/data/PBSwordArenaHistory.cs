/*
 * Stores one entry with a time, a challenger id and an optional PBFightProcedure as a protobuf
 * message. The two uints are varints dropped at zero; fight_procedure is a nested message written
 * only when non-null.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaHistory")]
    public class PBSwordArenaHistory : global::ProtoBuf.IExtensible
    {
        public PBSwordArenaHistory() {}

        private uint _time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }

        private uint _challenger;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"challenger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint challenger
        {
            get { return _challenger; }
            set { _challenger = value; }
        }

        /// <summary>
        /// Null by default, and still null after reading a message without tag 3, so callers must
        /// check it. When set, the whole nested PBFightProcedure is written length-prefixed, so its
        /// size adds to every history entry.
        /// </summary>
        private data.PBFightProcedure _fight_procedure;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBFightProcedure fight_procedure
        {
            get { return _fight_procedure; }
            set { _fight_procedure = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
