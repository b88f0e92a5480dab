/*
 * A protobuf-net wrapper holding a repeated list of PBEquipSlot messages under tag 1. The list is
 * created empty and filled in wire order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
  [ProtoContract(Name=@"PBEquipsSlots")]
  [Serializable]
  public class PBEquipsSlots : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly with only a getter, so decoding appends slots and callers edit this list in place.
    /// Duplicate slot types are not filtered out.
    /// </summary>
    private readonly List<PBEquipSlot> _slots = new List<PBEquipSlot>();
    [ProtoMember(1, Name=@"slots", DataFormat = DataFormat.Default)]
    public List<PBEquipSlot> slots
    {
      get { return _slots; }
    }
  	
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
