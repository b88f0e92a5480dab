/*
 * Returns an error code, a type value and two loot reward blocks in one protobuf-net message. The
 * reward members are nested messages that start out null and are written only when set, so a
 * reader must check them for null before use.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCGetTimingRewardAck")]
  [Serializable]
  public class GCGetTimingRewardAck : global::ProtoBuf.IExtensible
  {
    public GCGetTimingRewardAck() {}

    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    private uint _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// rewards and add_rewards share the PBLootReward type but travel under separate tags 3 and 4.
    /// The receiver gets them as two distinct objects rather than one merged block.
    /// </summary>
    private global::data.PBLootReward _rewards = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBLootReward rewards
    {
      get { return _rewards; }
      set { _rewards = value; }
    }

    /// <summary>
    /// Left null unless assigned. A null here produces no bytes for tag 4 and decodes back as null.
    /// </summary>
    private global::data.PBLootReward _add_rewards = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"add_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBLootReward add_rewards
    {
      get { return _add_rewards; }
      set { _add_rewards = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
