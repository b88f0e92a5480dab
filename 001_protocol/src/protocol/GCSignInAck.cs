/*
 * Defines the protobuf-net contract GCSignInAck with three optional fields: an error code at tag
 * 1, a PBConsecrate value at tag 2 and a loot reward at tag 3. It shares tags 1 and 2 with
 * GCSignInRefreshAck, so tag 3 is what separates their layouts.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSignInAck")]
  public class GCSignInAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Skipped on write when 0, so 0 and an absent code read back the same.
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
    /// Null when tag 2 is absent; a null value is not written.
    /// </summary>
    private data.PBConsecrate _consecrate;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consecrate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBConsecrate))]
    public data.PBConsecrate consecrate
    {
      get { return _consecrate; }
      set { _consecrate = value; }
    }
    
    /// <summary>
    /// Null unless tag 3 was sent; check it before reading its contents.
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
    /// Keeps tags other than 1 to 3 so they are written back out on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
