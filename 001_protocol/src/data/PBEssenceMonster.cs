/*
 * A protobuf-net message with a repeated list of monster ids plus three unsigned optional fields
 * under tags 2 to 4. The id list starts empty and is appended to on read. Each element is written
 * as its own tag 1 entry. Scalars left at 0 are not written, so a record with no kills serializes
 * only its id list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBEssenceMonster")]
  [Serializable]
  public class PBEssenceMonster : global::ProtoBuf.IExtensible
  {
    private readonly List<uint> _monster_id = new List<uint>();
    /// <summary>
    /// Not packed: ids [7, 7] give two tag 1 entries. Duplicates and zeros are kept as given.
    /// </summary>
    [ProtoMember(1, Name=@"monster_id", DataFormat = DataFormat.TwosComplement)]
    public List<uint> monster_id
    {
      get { return _monster_id; }
    }
  	
    private uint _kill_time = default(uint);
    /// <summary>
    /// kill_time and kill_timestamp are separate tags (2 and 3), and this class keeps no link
    /// between them.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"kill_time", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint kill_time
    {
      get { return _kill_time; }
      set { _kill_time = value; }
    }
    private uint _kill_timestamp = default(uint);
    /// <summary>
    /// A raw uint with no unit or range check; 0 doubles as the not-set value, because it matches
    /// DefaultValue.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"kill_timestamp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint kill_timestamp
    {
      get { return _kill_timestamp; }
      set { _kill_timestamp = value; }
    }
    private uint _template_id = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
