/*
 * Reply holding an error code, a fight procedure and a loot reward, serialized with protobuf-net
 * under tags 1 to 3.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCGotoWrestSlotAck")]
  [Serializable]
  public class GCGotoWrestSlotAck : global::ProtoBuf.IExtensible
  {
    public GCGotoWrestSlotAck() {}

    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    /// <summary>
    /// Nested message that stays null unless set. protobuf-net writes it as a length-prefixed
    /// sub-message and skips it entirely when null, so a reply carrying only err_code decodes with
    /// this property null.
    /// </summary>
    private global::data.PBFightProcedure _fight_procedure = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBFightProcedure fight_procedure
    {
      get { return _fight_procedure; }
      set { _fight_procedure = value; }
    }

    /// <summary>
    /// Follows the same null rule as fight_procedure. Callers reading loot_reward need a null
    /// check, since a sender may fill either nested message without the other.
    /// </summary>
    private global::data.PBLootReward _loot_reward = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
