/*
 * A protobuf-net message binding a slot type number to an optional nested PBEquip under tags 1 and
 * 2. An empty slot is a null equip, which is not written.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBEquipSlot")]
  [Serializable]
  public class PBEquipSlot : global::ProtoBuf.IExtensible
  {
    private uint _type = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private PBEquip _equip = null;
    /// <summary>
    /// Null by default. A reader must test for null, since a slot decoded without tag 2 leaves
    /// equip null.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"equip", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBEquip equip
    {
      get { return _equip; }
      set { _equip = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
