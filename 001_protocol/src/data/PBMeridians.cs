/*
 * Protobuf-net contract that wraps a single repeated list of PBAcupoint messages under tag 1, with
 * extension storage for any fields it doesn't map.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace data
{
	[ProtoContract(Name = @"PBMeridians")]
	[Serializable]
	public class PBMeridians : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<PBAcupoint> _acupoints = new List<PBAcupoint>();

        public PBMeridians() { }

        /// <summary>
        /// This property is getter-only, and decoding appends into this existing list, which is
        /// never null.
        /// </summary>
        [ProtoMember(1, Name = @"acupoints", DataFormat = DataFormat.Default)]
        public List<PBAcupoint> acupoints
        {
            get { return _acupoints; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
