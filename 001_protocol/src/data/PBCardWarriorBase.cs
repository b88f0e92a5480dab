/*
 * Combines a uint under field 1 with two repeated nested-message lists for protobuf-net:
 * PBWarriorStringProp under field 2 and PBWarriorIntProp under field 3. Decoding into an existing
 * instance appends to both lists instead of replacing them.
 */
using System;
using System.Collections.Generic;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBCardWarriorBase")]
    [Serializable]
    public partial class PBCardWarriorBase : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Zero is the default and is omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get
            {
                return _template_id;
            }
            set
            {
                _template_id = value;
            }
        }
        private uint _template_id = default(uint);

        /// <summary>
        /// Each entry is its own length-delimited record with key 0x12. Entries of fields 2 and 3
        /// may interleave on the wire and are still sorted into the right list by their field
        /// number.
        /// </summary>
        private readonly List<data.PBWarriorStringProp> _string_props = new List<data.PBWarriorStringProp>();
        [global::ProtoBuf.ProtoMember(2, Name = @"string_props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWarriorStringProp> string_props
        {
            get { return _string_props; }
        }

        /// <summary>
        /// Key 0x1A per entry. An empty list contributes no bytes.
        /// </summary>
        private readonly List<data.PBWarriorIntProp> _int_props = new List<data.PBWarriorIntProp>();
        [global::ProtoBuf.ProtoMember(3, Name = @"int_props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWarriorIntProp> int_props
        {
            get { return _int_props; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
