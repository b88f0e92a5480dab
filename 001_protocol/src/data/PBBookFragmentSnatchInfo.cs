/*
 * Holds a single repeated uint field, number 1, for protobuf-net, along with a store for unknown
 * fields.
 */
using System;
using System.Collections.Generic;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBBookFragmentSnatchInfo")]
    [Serializable]
    public partial class PBBookFragmentSnatchInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Not packed, so each element is written with its own key: [3, 0] becomes 0x08 0x03 0x08
        /// 0x00. Order and duplicates are kept exactly as given.
        /// </summary>
        private readonly List<uint> _equality_flags = new List<uint>();
        [global::ProtoBuf.ProtoMember(1, Name = @"equality_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> equality_flags
        {
            get { return _equality_flags; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
