/*
 * Defines the protobuf-net contract GCRobRaffleNtf, which carries three optional loot rewards:
 * show_reward1 and show_reward2 at tags 2 and 3, and get_reward at tag 4. Each stays null when its
 * tag is absent and is skipped on write when null.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRobRaffleNtf")]
  public class GCRobRaffleNtf : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Tag numbering starts at 2; a tag 1 value in the input has no property here and goes to the
    /// extension object instead.
    /// </summary>
    private data.PBLootReward _show_reward1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"show_reward1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBLootReward))]
    public data.PBLootReward show_reward1
    {
      get { return _show_reward1; }
      set { _show_reward1 = value; }
    }
    
    private data.PBLootReward _show_reward2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"show_reward2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBLootReward))]
    public data.PBLootReward show_reward2
    {
      get { return _show_reward2; }
      set { _show_reward2 = value; }
    }
    
    /// <summary>
    /// Null when tag 4 is absent, so it needs the same null check as the two rewards above.
    /// </summary>
    private data.PBLootReward _get_reward;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"get_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBLootReward))]
    public data.PBLootReward get_reward
    {
      get { return _get_reward; }
      set { _get_reward = value; }
    }
    /// <summary>
    /// Receives every tag not mapped above, including tag 1, so round trips keep them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
