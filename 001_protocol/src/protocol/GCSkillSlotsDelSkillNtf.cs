/*
 * Defines the protobuf-net contract GCSkillSlotsDelSkillNtf with an optional unsigned warrior at
 * tag 1 and an optional PBUniqueId at tag 2.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSkillSlotsDelSkillNtf")]
  public class GCSkillSlotsDelSkillNtf : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// 0 is not written and reads back the same as an absent warrior.
    /// </summary>
    private uint _warrior;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint warrior
    {
      get { return _warrior; }
      set { _warrior = value; }
    }
    
    /// <summary>
    /// Unlike the add message, which sends a PBSkill at tag 2, this tag carries a PBUniqueId; it is
    /// null when absent.
    /// </summary>
    private data.PBUniqueId _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBUniqueId))]
    public data.PBUniqueId id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Keeps tags other than 1 and 2.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
