/*
 * Protobuf-net contracts for a stored login notice: PBLoginNoticeDB carries a summary string and a
 * repeated list of PBLoginNoticePrimitive items, and each item holds two strings, desc and
 * relocation. The types only hold data, and the ProtoMember tags alone drive serialization. The
 * tag numbers, not the property names or declaration order, must therefore stay stable for stored
 * data to keep reading back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLoginNoticeDB")]
    [Serializable]
    public class PBLoginNoticeDB : IExtensible
    {
        private IExtension extensionObject;
        private string _summary = "";
        private readonly List<PBLoginNoticePrimitive> _primitives = new List<PBLoginNoticePrimitive>();

        public PBLoginNoticeDB() { }

        /// <summary>
        /// Because the property carries [DefaultValue], protobuf-net leaves it out of the output
        /// when it equals that default, and a reader that finds no such field keeps the value from
        /// the field initializer.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"summary", DataFormat = DataFormat.Default)]
        public string summary
        {
            get { return _summary; }
            set { _summary = value; }
        }

        /// <summary>
        /// There is no setter: deserialization appends into this same list instance, so callers add
        /// or clear items instead of replacing the list.
        /// </summary>
        [ProtoMember(2, Name = @"primitives", DataFormat = DataFormat.Default)]
        public List<PBLoginNoticePrimitive> primitives
        {
            get { return _primitives; }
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
    [ProtoContract(Name = @"PBLoginNoticePrimitive")]
    [Serializable]
    public class PBLoginNoticePrimitive : IExtensible
    {
        private IExtension extensionObject;
        private string _desc = "";
        private string _relocation = "";

        public PBLoginNoticePrimitive() { }

        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"relocation", DataFormat = DataFormat.Default)]
        public string relocation
        {
            get { return _relocation; }
            set { _relocation = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
