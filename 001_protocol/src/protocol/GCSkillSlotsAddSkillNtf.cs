/*
 * Defines the protobuf-net contract GCSkillSlotsAddSkillNtf with an unsigned warrior value at tag
 * 1, a PBSkill at tag 2 and an unsigned pos at tag 3, all optional. The tags, not the order of
 * declaration, decide how fields map to the wire.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSkillSlotsAddSkillNtf")]
  public class GCSkillSlotsAddSkillNtf : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// 0 is omitted on write, so a warrior of 0 reads back the same as none.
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
    /// Null when tag 2 is absent.
    /// </summary>
    private data.PBSkill _skill;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBSkill))]
    public data.PBSkill skill
    {
      get { return _skill; }
      set { _skill = value; }
    }
    
    /// <summary>
    /// Varint; 0 is skipped, so pos 0 and a missing pos are indistinguishable.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// Keeps tags other than 1 to 3.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
