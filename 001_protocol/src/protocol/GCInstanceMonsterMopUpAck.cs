/*
 * Carries error_code, instance_type, a win flag and a rewards block under tags 1 to 4 via
 * protobuf-net. It uses the same tag numbers and types for its first two fields as the monster
 * instance reply, but has no fight procedure member.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCInstanceMonsterMopUpAck")]
  [Serializable]
  public class GCInstanceMonsterMopUpAck : global::ProtoBuf.IExtensible
  {
    public GCInstanceMonsterMopUpAck() {}
    
    private uint _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }
  
    private uint _instance_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint instance_type
    {
      get { return _instance_type; }
      set { _instance_type = value; }
    }

    /// <summary>
    /// A win of false is the default and is skipped on write, so a receiver reading an absent tag 3
    /// gets false.
    /// </summary>
    private bool _win;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool win
    {
      get { return _win; }
      set { _win = value; }
    }
  
    /// <summary>
    /// Null unless set. A reply where rewards was never assigned decodes with rewards null, so
    /// consumers need to check it whatever the value of win.
    /// </summary>
    private global::data.PBLootReward _rewards = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBLootReward rewards
    {
      get { return _rewards; }
      set { _rewards = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
