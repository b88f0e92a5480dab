/*
 * Declares a protobuf-net message combining scalar fields (type, target, message, add_info) with
 * three repeated lists of ids. The scalars are omitted while they hold 0 or an empty string. The
 * lists are created once per instance and exposed without setters, so callers fill them with Add,
 * and deserialization appends incoming entries to them.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSendMessageReq")]
    public class CGSendMessageReq : global::ProtoBuf.IExtensible
    {
        public CGSendMessageReq() {}

        private uint _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private uint _target;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint target
        {
            get { return _target; }
            set { _target = value; }
        }

        private string _message = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Read-only list for field 4: the reference cannot be replaced, only its contents; each
        /// element is a separate embedded message, and an empty list writes nothing.
        /// </summary>
        private readonly List<data.PBUniqueId> _equip_ids = new List<data.PBUniqueId>();
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"equip_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUniqueId> equip_ids
        {
            get { return _equip_ids; }
        }

        /// <summary>
        /// Field 5 follows the same rules as equip_ids.
        /// </summary>
        private readonly List<data.PBUniqueId> _warrior_card_ids = new List<data.PBUniqueId>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"warrior_card_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBUniqueId> warrior_card_ids
        {
            get { return _warrior_card_ids; }
        }

        /// <summary>
        /// Field 6 holds plain unsigned values; IsPacked is not set, so each value goes out as its
        /// own tag and varint, for example 7 and 300 as 0x30 0x07 0x30 0xAC 0x02.
        /// </summary>
        private readonly List<uint> _template_item_ids = new List<uint>();
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"template_item_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> template_item_ids
        {
            get { return _template_item_ids; }
        }

        /// <summary>
        /// Field 7 sits after the lists in the class, but on the wire it is identified by its
        /// number, not its position; empty is the default and is omitted.
        /// </summary>
        private string _add_info = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"add_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string add_info
        {
            get { return _add_info; }
            set { _add_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
