/*
 * A protobuf-net message for one fighter: a template id, a position, nick and icon strings, and
 * unsigned level, hp, vip_level and max_hp under tags 1 to 8. Strings default to the empty string,
 * not null. Any field equal to its default ("" or 0) is omitted on write and comes back as that
 * default on read. The class only stores values; it applies no checks between fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBFighter")]
  [Serializable]
  public class PBFighter : global::ProtoBuf.IExtensible
  {
    private uint _template_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    private uint _pos = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private string _nick = "";
    /// <summary>
    /// A string is written as UTF-8 bytes with a length prefix. An empty nick matches
    /// DefaultValue("") and is skipped, so a reader sees "" for both an empty name and a missing
    /// one.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    private string _icon = "";
    /// <summary>
    /// Same rule as nick: the initializer and DefaultValue are both "", which keeps the property
    /// non-null for a freshly built or decoded fighter.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private uint _level = default(uint);
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _hp = default(uint);
    /// <summary>
    /// hp and max_hp are separate tags (6 and 8) set independently. Nothing here clamps hp to
    /// max_hp, so hp 120 with max_hp 100 is stored as given.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"hp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    private uint _vip_level = default(uint);
    [ProtoMember(7, IsRequired = false, Name=@"vip_level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    private uint _max_hp = default(uint);
    [ProtoMember(8, IsRequired = false, Name=@"max_hp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_hp
    {
      get { return _max_hp; }
      set { _max_hp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields with unknown tags, created on demand, so a fighter decoded from newer data
    /// re-encodes them unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
