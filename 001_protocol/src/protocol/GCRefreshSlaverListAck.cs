/*
 * Defines a protobuf-net message with an optional error code under tag 1 and a repeated list of
 * uint role_id values under tag 2.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRefreshSlaverListAck")]
    public class GCRefreshSlaverListAck : global::ProtoBuf.IExtensible
    {
        public GCRefreshSlaverListAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary>
        /// Readonly and created empty, so the property has no setter and decoding appends each
        /// tag-2 value to this list. With no IsPacked flag, every id is written as a separate
        /// entry.
        /// </summary>
        private readonly List<uint> _role_id = new List<uint>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> role_id
        {
            get { return _role_id; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
