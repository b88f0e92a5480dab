/*
 * Request message with a uint fast_buy_type on tag 1 and a repeated uint param list on tag 2.
 */
using System.Collections.Generic;
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGFastBuyReq")]
    public class CGFastBuyReq : global::ProtoBuf.IExtensible
    {
        public CGFastBuyReq() {}

        private uint _fast_buy_type;
        /// <summary>
        /// 0 is the default and is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fast_buy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fast_buy_type
        {
            get { return _fast_buy_type; }
            set { _fast_buy_type = value; }
        }

        private readonly List<uint> _param = new List<uint>();
        /// <summary>
        /// Not packed, so each value gets its own key: param [1, 300] encodes as 10 01 10 AC 02.
        /// The list is read-only and starts empty; fill it with Add.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> param
        {
            get { return _param; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
