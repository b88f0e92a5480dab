/*
 * A protobuf-net message for one map: a map id and an index as optional unsigned fields, plus two
 * repeated sub-message lists, PBEssenceMonster under tag 2 and PBInstanceMonsterStars under tag 3.
 * The lists start empty and are appended to on read. Tag order on the wire does not have to match
 * declaration order: index (tag 4) is declared after both lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBEssenceMonsterMap")]
  [Serializable]
  public class PBEssenceMonsterMap : global::ProtoBuf.IExtensible
  {
    private uint _map_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private readonly List<PBEssenceMonster> _monsters = new List<PBEssenceMonster>();
    /// <summary>
    /// Getter-only, so decoding appends, and a second read into the same instance adds to the
    /// entries already there instead of replacing them.
    /// </summary>
    [ProtoMember(2, Name=@"monsters", DataFormat = DataFormat.Default)]
    public List<PBEssenceMonster> monsters
    {
      get { return _monsters; }
    }
  	
    private readonly List<PBInstanceMonsterStars> _stars = new List<PBInstanceMonsterStars>();
    /// <summary>
    /// A separate list from monsters; this class keeps no count or order match between the two.
    /// </summary>
    [ProtoMember(3, Name=@"stars", DataFormat = DataFormat.Default)]
    public List<PBInstanceMonsterStars> stars
    {
      get { return _stars; }
    }
  	
    private uint _index = default(uint);
    /// <summary>
    /// Tag 4. A value of 0 is not written and reads back as 0.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
