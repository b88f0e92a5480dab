/*
 * Notification wrapping one PBFakeRandomInfos message under tag 1, written length-prefixed only
 * when non-null. A receiver gets null when the sender leaves it out, so the field needs a null
 * check before use.
 */
using System;
using ProtoBuf;

namespace protocol
{
	// 服务器返回  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSynFakeRandomInfosNtf")]
    public class GCSynFakeRandomInfosNtf : global::ProtoBuf.IExtensible
    {
        private global::data.PBFakeRandomInfos _fake_random_infos;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSynFakeRandomInfosNtf()
        {
        }

        /// <summary>
        /// Assigning through the setter swaps the entire nested message; fields are not merged with
        /// the old one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fake_random_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBFakeRandomInfos fake_random_infos
        {
            get { return _fake_random_infos; }
            set { _fake_random_infos = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
