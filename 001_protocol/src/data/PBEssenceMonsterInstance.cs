/*
 * A protobuf-net message aggregating two repeated lists: per-map PBEssenceMonsterMap entries under
 * tag 1, and PBEssenceMonsterInstanceChoseRoleCD entries under tag 2. Both lists are getter-only
 * and start empty, so decoding appends to them in wire order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
  [ProtoContract(Name=@"PBEssenceMonsterInstance")]
  [Serializable]
  public class PBEssenceMonsterInstance : global::ProtoBuf.IExtensible
  {
    private readonly List<PBEssenceMonsterMap> _essence_monsters = new List<PBEssenceMonsterMap>();
    /// <summary>
    /// Each map is written as its own length-delimited entry; this list does not enforce unique
    /// map_id values.
    /// </summary>
    [ProtoMember(1, Name=@"essence_monsters", DataFormat = DataFormat.Default)]
    public List<PBEssenceMonsterMap> essence_monsters
    {
      get { return _essence_monsters; }
    }
  	
    private readonly List<PBEssenceMonsterInstanceChoseRoleCD> _role_cd = new List<PBEssenceMonsterInstanceChoseRoleCD>();
    /// <summary>
    /// Kept apart from essence_monsters; nothing here ties an entry in this list to any map in the
    /// other list.
    /// </summary>
    [ProtoMember(2, Name=@"role_cd", DataFormat = DataFormat.Default)]
    public List<PBEssenceMonsterInstanceChoseRoleCD> role_cd
    {
      get { return _role_cd; }
    }
  	
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
