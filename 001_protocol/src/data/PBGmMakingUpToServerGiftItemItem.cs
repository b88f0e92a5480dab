/*
 * Pairs an item_id with a num as fields 1 and 2 of a ProtoBuf message; both are plain uints with
 * no checks.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGmMakingUpToServerGiftItemItem")]
    public class PBGmMakingUpToServerGiftItemItem : global::ProtoBuf.IExtensible
    {
        public PBGmMakingUpToServerGiftItemItem() {}

        private uint _item_id;
        /// <summary>
        /// An item_id of 0 is not written, so after decode it cannot be told apart from a missing
        /// one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        private uint _num;
        /// <summary>
        /// num accepts any uint, including 0, which is likewise omitted on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
