/*
 * Protobuf-net contracts for mail gifts: PBMailGift bundles a name, content text, a numeric id, a
 * play_behavior value and an optional PBLootReward, and PBMailGifts wraps a repeated list of them.
 * Each scalar property has a [DefaultValue] that matches its field initializer. The serializer can
 * then skip unchanged fields, and a decoded object falls back to the same value when a field is
 * absent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBMailGift")]
    [Serializable]
    public class PBMailGift : IExtensible
    {
        private string _name = "";
        private PBLootReward _reward = null;
        private uint _id;
        private string _content = "";
        private uint _play_behavior;
        private IExtension extensionObject;

        public PBMailGift() { }

        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// This is a nested message, null unless it is set or present on the wire, so code reading
        /// reward must handle null, for example a gift decoded with only name and id.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default)]
        public PBLootReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// The id is written as an unsigned varint, so small ids take fewer bytes; an id of 0
        /// equals the default and is not written at all.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"play_behavior", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint play_behavior
        {
            get { return _play_behavior; }
            set { _play_behavior = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBMailGifts")]
    [Serializable]
    public class PBMailGifts : IExtensible
    {
        private readonly List<PBMailGift> _gifts = new List<PBMailGift>();
        private IExtension extensionObject;

        public PBMailGifts() { }

        /// <summary>
        /// Each gift is encoded as a separate length-prefixed tag-1 entry, so decoding appends the
        /// gifts in wire order.
        /// </summary>
        [ProtoMember(1, Name = @"gifts", DataFormat = DataFormat.Default)]
        public List<PBMailGift> gifts
        {
            get { return _gifts; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
