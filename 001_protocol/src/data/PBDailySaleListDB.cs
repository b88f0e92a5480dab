/*
 * Wraps a single repeated PBDailySale field, number 1, for protobuf-net.
 */
using System;
using System.Collections.Generic;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBDailySaleListDB")]
    [Serializable]
    public partial class PBDailySaleListDB : ProtoBuf.IExtensible
    {
        /// <summary>
        /// An empty list writes no bytes for field 1, and decoding such input leaves the list empty
        /// rather than null.
        /// </summary>
        private readonly List<data.PBDailySale> _daily_sale = new List<data.PBDailySale>();
        [global::ProtoBuf.ProtoMember(1, Name = @"daily_sale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBDailySale> daily_sale
        {
            get { return _daily_sale; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
