/*
 * Describes rank-reward state as a protobuf-net message with four optional uint fields under tags
 * 1 to 4. Each is encoded as a plain varint, and any field equal to 0 is skipped on write. A
 * receiver therefore cannot tell an explicit 0 from an absent field, because both read back as 0.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCGetSwordArenaRankRewardInfoNtf")]
  [Serializable]
  public class GCGetSwordArenaRankRewardInfoNtf : global::ProtoBuf.IExtensible
  {
    public GCGetSwordArenaRankRewardInfoNtf() {}

    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire. Renaming a property does not
    /// change the encoding, but renumbering breaks decoding by the other side.
    /// </summary>
    private uint _history_highest_rank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"history_highest_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint history_highest_rank
    {
      get { return _history_highest_rank; }
      set { _history_highest_rank = value; }
    }
    private uint _now_rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"now_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint now_rank
    {
      get { return _now_rank; }
      set { _now_rank = value; }
    }
    private uint _get_next_reward_rank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"get_next_reward_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint get_next_reward_rank
    {
      get { return _get_next_reward_rank; }
      set { _get_next_reward_rank = value; }
    }
    /// <summary>
    /// gold is held as an unsigned 32-bit value, so it ranges from 0 to 4294967295. A value such as
    /// 100000 encodes as a three-byte varint.
    /// </summary>
    private uint _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
