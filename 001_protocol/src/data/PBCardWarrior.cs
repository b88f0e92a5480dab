/*
 * Wraps one optional PBBaseWarrior message for protobuf-net under field number 1.
 * PBCardWarriorFormationPosition nests this type.
 */
using System;

namespace data
{
    [ProtoBuf.ProtoContract(Name = @"PBCardWarrior")]
    [Serializable]
    public partial class PBCardWarrior : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays null unless it is set or read from the input, so code reaching into its members
        /// needs a null check first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"base_warrior", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBBaseWarrior base_warrior
        {
            get
            {
                return _base_warrior;
            }
            set
            {
                _base_warrior = value;
            }
        }
        private data.PBBaseWarrior _base_warrior;
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
