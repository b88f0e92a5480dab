/*
 * Defines the protobuf-net contract GCRoleJoustAck with an optional error code at tag 1, fight
 * procedure at tag 2 and loot reward at tag 3. Its layout matches GCRoleCounterAttackAck field for
 * field, so changing a tag or type in one and not the other makes their wire formats diverge.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRoleJoustAck")]
  public class GCRoleJoustAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Varint; it is omitted when 0, so a missing code also reads as 0.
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
    /// Null until it is set or read from tag 2; a null value is not written.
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
    /// Null until it is set or read from tag 3.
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
    /// Collects tags other than 1 to 3 so they are written back out on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
