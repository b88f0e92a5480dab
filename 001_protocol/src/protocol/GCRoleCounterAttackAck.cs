/*
 * Defines the protobuf-net contract GCRoleCounterAttackAck: an error code at tag 1, a fight
 * procedure at tag 2 and a loot reward at tag 3, all optional. It has the same tags and types as
 * GCRoleJoustAck, so a payload of one decodes cleanly as the other, and only the type the reader
 * picks decides its meaning.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRoleCounterAttackAck")]
  public class GCRoleCounterAttackAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// 0 is the default and is not sent, so absence and 0 are indistinguishable.
    /// </summary>
    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    
    /// <summary>
    /// Named procedure here rather than fight_procedure; only the tag travels on the wire, so the
    /// name does not affect compatibility.
    /// </summary>
    private data.PBFightProcedure _procedure;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBFightProcedure))]
    public data.PBFightProcedure procedure
    {
      get { return _procedure; }
      set { _procedure = value; }
    }
    
    /// <summary>
    /// Null when tag 3 is missing; a null value is not written.
    /// </summary>
    private data.PBLootReward _loot_reward;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBLootReward))]
    public data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }
    /// <summary>
    /// Preserves tags other than 1 to 3 across a read and write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
