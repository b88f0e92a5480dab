/*
 * Bundles two repeated lists, one of param entries and one of item entries, with reason and name
 * strings into one ProtoBuf message. The lists are fixed instances filled in place, and the
 * strings start empty.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGmMakingUpToServerGift")]
    public class PBGmMakingUpToServerGift : global::ProtoBuf.IExtensible
    {
        public PBGmMakingUpToServerGift() {}

        /// <summary>
        /// This is field 1. Each data.PBGmMakingUpToServerGiftParamItem is written as its own
        /// repeated entry, and decoding appends to this list rather than replacing it.
        /// </summary>
        private readonly List<data.PBGmMakingUpToServerGiftParamItem> _param_makingups = new List<data.PBGmMakingUpToServerGiftParamItem>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"param_makingups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBGmMakingUpToServerGiftParamItem> param_makingups
        {
            get { return _param_makingups; }
        }

        /// <summary>
        /// Field 2 works the same way for item entries. The two lists are independent and may
        /// differ in length.
        /// </summary>
        private readonly List<data.PBGmMakingUpToServerGiftItemItem> _item_makingups = new List<data.PBGmMakingUpToServerGiftItemItem>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_makingups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBGmMakingUpToServerGiftItemItem> item_makingups
        {
            get { return _item_makingups; }
        }

        /// <summary>
        /// reason defaults to "" and is skipped on encode while empty.
        /// </summary>
        private string _reason = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        /// <summary>
        /// name, field 4, follows the same rule, so a message without a name decodes with name
        /// equal to "".
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
