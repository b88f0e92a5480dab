/*
 * Protobuf-net contract holding three unsigned integers, id, val and limit, under tags 1 to 3. The
 * class never compares val with limit, so a decoded message can hold a val above its limit.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLimitedIntRoleVar")]
    [Serializable]
    public class PBLimitedIntRoleVar : IExtensible
    {
        private uint _id;
        private uint _val;
        private uint _limit;
        private IExtension extensionObject;

        public PBLimitedIntRoleVar() { }

        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"val", DataFormat = DataFormat.TwosComplement)]
        public uint val
        {
            get { return _val; }
            set { _val = value; }
        }

        /// <summary>
        /// The limit uses plain varint encoding; a limit of 0 equals the default, is omitted on
        /// write, and reads back as 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"limit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint limit
        {
            get { return _limit; }
            set { _limit = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
