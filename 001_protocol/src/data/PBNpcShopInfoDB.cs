/*
 * Holds a repeated list of data.PBNpcShopUnitDB entries plus refresh_end_time and end_time uints
 * as a ProtoBuf message.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNpcShopInfoDB")]
    public class PBNpcShopInfoDB : global::ProtoBuf.IExtensible
    {
        public PBNpcShopInfoDB() {}

        /// <summary>
        /// This is a fixed list instance. Decoding appends each entry in wire order, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly List<data.PBNpcShopUnitDB> _shop_item = new List<data.PBNpcShopUnitDB>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBNpcShopUnitDB> shop_item
        {
            get { return _shop_item; }
        }

        /// <summary>
        /// refresh_end_time and end_time are set independently, and no ordering between them is
        /// enforced here.
        /// </summary>
        private uint _refresh_end_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"refresh_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint refresh_end_time
        {
            get { return _refresh_end_time; }
            set { _refresh_end_time = value; }
        }

        /// <summary>
        /// end_time is field 3. Its default is 0, which is not sent and reads back as 0 when
        /// absent.
        /// </summary>
        private uint _end_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
