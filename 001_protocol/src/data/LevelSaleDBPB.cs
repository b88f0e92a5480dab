/*
 * Two protobuf-net message types that only carry data: one holds a repeated list of unsigned level
 * numbers, the other a repeated list of PBLevelSale entries. Neither has logic of its own.
 * ProtoBuf fills the getter-only lists in place during deserialization, and both types implement
 * IExtensible so that fields they don't map survive a read-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLevelSaleBoughtInfos")]
    [Serializable]
    public class PBLevelSaleBoughtInfos : IExtensible
    {
        private readonly List<uint> _levels = new List<uint>();
        private IExtension extensionObject;

        public PBLevelSaleBoughtInfos() { }

        /// <summary>
        /// This is an unpacked repeated varint field, so each level is written as its own tag-1
        /// entry, and duplicates and order are kept as given.
        /// </summary>
        [ProtoMember(1, Name = @"levels", DataFormat = DataFormat.TwosComplement)]
        public List<uint> levels
        {
            get { return _levels; }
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
    [ProtoContract(Name = @"PBLevelSaleListDB")]
    [Serializable]
    public class PBLevelSaleListDB : IExtensible
    {
        private readonly List<PBLevelSale> _level_sales = new List<PBLevelSale>();
        private IExtension extensionObject;

        public PBLevelSaleListDB() { }

        [ProtoMember(1, Name = @"level_sales", DataFormat = DataFormat.Default)]
        public List<PBLevelSale> level_sales
        {
            get { return _level_sales; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
