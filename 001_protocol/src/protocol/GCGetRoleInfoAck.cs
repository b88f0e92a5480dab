/*
 * Reply message describing a role: an id, an existance flag, a formation sub-message, two repeated
 * lists of integer and string variables, and a price, tagged 1 to 6. The scalars and the
 * sub-message are skipped on write when they equal their defaults. The two lists are get-only and
 * filled in place.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetRoleInfoAck")]
    public class GCGetRoleInfoAck : global::ProtoBuf.IExtensible
    {
        public GCGetRoleInfoAck() {}

        private uint _role_id;
        /// <summary>
        /// Varint under tag 1; zero is the default and is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
          get { return _role_id; }
          set { _role_id = value; }
        }

        private bool _existance;
        /// <summary>
        /// A bool with default false, so false is not written and a missing flag reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"existance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool existance
        {
          get { return _existance; }
          set { _existance = value; }
        }

        private data.PBFormation _formation;
        /// <summary>
        /// Null unless the sender sets it, so callers must check it after decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"formation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBFormation formation
        {
          get { return _formation; }
          set { _formation = value; }
        }
        private readonly List<data.PBIntRoleVar> _props = new List<data.PBIntRoleVar>();
        /// <summary>
        /// Created with the object and never replaced; decoding appends items, and an empty list
        /// writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBIntRoleVar> props
        {
          get { return _props; }
        }
        private readonly List<data.PBStringRoleVar> _str_vars = new List<data.PBStringRoleVar>();
        /// <summary>
        /// Same pattern as props, under tag 5: the getter returns the one list instance, so code
        /// must add to it rather than assign.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"str_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBStringRoleVar> str_vars
        {
          get { return _str_vars; }
        }

        private uint _price;
        /// <summary>
        /// A zero price is the default and is omitted from the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint price
        {
          get { return _price; }
          set { _price = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
