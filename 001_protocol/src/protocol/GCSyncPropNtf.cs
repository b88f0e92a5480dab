/*
 * Notification wrapping a single PBRolePropertiesTransfer message under tag 1, written
 * length-prefixed when non-null and left null when absent. Readers must null-check props, since an
 * empty notification decodes with props unset.
 */
using System;
using ProtoBuf;

namespace protocol
{
	// 服务器返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncPropNtf")]
    public class GCSyncPropNtf : global::ProtoBuf.IExtensible
    {
        private PBRolePropertiesTransfer _props;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncPropNtf()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBRolePropertiesTransfer props
        {
            get { return _props; }
            set { _props = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
