/*
 * Carries an error code, an instance type, a fight procedure, rewards, an is_first flag and a
 * monster_id across tags 1 to 6. All members are optional in protobuf-net terms. Scalars equal to
 * 0 or false and nested messages left null are not written, and each reads back as that same
 * default when absent.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCInstanceMonsterAck")]
  [Serializable]
  public class GCInstanceMonsterAck : global::ProtoBuf.IExtensible
  {
    public GCInstanceMonsterAck() {}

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
    /// fight_procedure and rewards are separate nested messages, and each may be null independently
    /// of the other. Only the ones assigned are encoded.
    /// </summary>
    private global::data.PBFightProcedure _fight_procedure = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBFightProcedure fight_procedure
    {
      get { return _fight_procedure; }
      set { _fight_procedure = value; }
    }

    private global::data.PBLootReward _rewards = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBLootReward rewards
    {
      get { return _rewards; }
      set { _rewards = value; }
    }

    /// <summary>
    /// The bool is encoded as a varint of 1 or 0. False matches the default and is not written, so
    /// is_first false and a missing field look the same to a receiver.
    /// </summary>
    private bool _is_first;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_first", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_first
    {
      get { return _is_first; }
      set { _is_first = value; }
    }

    /// <summary>
    /// Tag 6 follows is_first. A monster_id of 0 is omitted, like the other uint fields.
    /// </summary>
    private uint _monster_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_id
    {
      get { return _monster_id; }
      set { _monster_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
