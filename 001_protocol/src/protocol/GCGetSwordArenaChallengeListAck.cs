/*
 * Carries a list of challenge entries and several rank and reward counters as a protobuf-net
 * message, so both ends of the connection can encode and decode the same shape. The list property
 * has only a getter, so protobuf-net fills the list created at construction by adding items as it
 * reads, instead of assigning a new list. Each uint member is written as a plain varint under its
 * tag. A value equal to its declared default of 0 is left out of the output.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCGetSwordArenaChallengeListAck")]
  [Serializable]
  public class GCGetSwordArenaChallengeListAck : global::ProtoBuf.IExtensible
  {
    public GCGetSwordArenaChallengeListAck() {}

    /// <summary>
    /// Created once and never replaced, so callers add or clear entries in place. Each item is
    /// written as repeated field 1, so an empty list puts nothing for this tag on the wire. Merging
    /// into an object that already holds items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBSwordArenaChallengeListItem> _challenge_list = new global::System.Collections.Generic.List<PBSwordArenaChallengeListItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"challenge_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBSwordArenaChallengeListItem> challenge_list
    {
      get { return _challenge_list; }
    }
  
    private uint _my_rank;
    /// <summary>
    /// TwosComplement encodes these counters as ordinary unsigned varints, not zigzag. For example,
    /// a rank of 300 takes two bytes, while 0 matches the DefaultValue and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint my_rank
    {
      get { return _my_rank; }
      set { _my_rank = value; }
    }

    private uint _history_highest;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"history_highest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint history_highest
    {
      get { return _history_highest; }
      set { _history_highest = value; }
    }

    private uint _next_reward_rank;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"next_reward_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_reward_rank
    {
      get { return _next_reward_rank; }
      set { _next_reward_rank = value; }
    }

    private uint _next_reward_gold;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"next_reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_reward_gold
    {
      get { return _next_reward_gold; }
      set { _next_reward_gold = value; }
    }

    private uint _last_rank;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_rank
    {
      get { return _last_rank; }
      set { _last_rank = value; }
    }

    private uint _last_be_attacked_by_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_be_attacked_by_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_be_attacked_by_id
    {
      get { return _last_be_attacked_by_id; }
      set { _last_be_attacked_by_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible member. protobuf-net keeps fields with unknown tags in extensionObject,
    /// creating it lazily only when createIfMissing is true, so a message re-encoded after decoding
    /// still carries them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
