/*
 * Describes a protobuf-net message with an optional error code (tag 1), a repeated list of uint
 * pos values (tag 2) and a repeated list of data.PBLootReward entries (tag 3). Both lists are
 * created empty with the object and exposed without setters, so the serializer appends decoded
 * items into them.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCLoginRaffleInfoAck")]
    public class GCLoginRaffleInfoAck : global::ProtoBuf.IExtensible
    {
        public GCLoginRaffleInfoAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary>
        /// No IsPacked flag is set, so each element is written as its own tag-2 entry. An empty
        /// list writes nothing.
        /// </summary>
        private readonly List<uint> _pos = new List<uint>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> pos
        {
            get { return _pos; }
        }

        private readonly List<data.PBLootReward> _reward = new List<data.PBLootReward>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBLootReward> reward
        {
            get { return _reward; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
