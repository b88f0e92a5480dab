/*
 * Reply message carrying a repeated list of recharge settings under tag 1, serialized by
 * protobuf-net.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetRechargeOptionListAck")]
    public class GCGetRechargeOptionListAck : global::ProtoBuf.IExtensible
    {
        public GCGetRechargeOptionListAck() {}

        /// <summary>
        /// Readonly and created with the object, so the list is never null. Callers fill it with
        /// Add, decoding appends to it, and an empty list writes no bytes.
        /// </summary>
        private readonly List<data.PBRechargeSetting> _recharge_option_list = new List<data.PBRechargeSetting>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"recharge_option_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBRechargeSetting> recharge_option_list
        {
          get { return _recharge_option_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
