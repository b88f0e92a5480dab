/*
 * Records an id, a last_rank and an attacked_by_id as a protobuf message; PBSwordArenaDB keeps a
 * list of these under last_ranks. All three are uint varints omitted at zero. An attacked_by_id of
 * 0 therefore cannot be told apart from one never set.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSwordArenaLastRank")]
    public class PBSwordArenaLastRank : global::ProtoBuf.IExtensible
    {
        public PBSwordArenaLastRank() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _last_rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_rank
        {
            get { return _last_rank; }
            set { _last_rank = value; }
        }

        /// <summary>
        /// Tag 3. Values up to 127 take one byte, but 200 needs two varint bytes, written after the
        /// key as 0x18 0xC8 0x01, since each varint byte carries only 7 bits of the value.
        /// </summary>
        private uint _attacked_by_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attacked_by_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint attacked_by_id
        {
            get { return _attacked_by_id; }
            set { _attacked_by_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
