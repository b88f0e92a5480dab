/*
 * Reply carrying an err_code and an optional loot reward named oLootReward, encoded with
 * protobuf-net.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCLianHuaAck")]
  [Serializable]
  public class GCLianHuaAck : global::ProtoBuf.IExtensible
  {
    public GCLianHuaAck() {}

    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    /// <summary>
    /// Bound to tag 3 with nothing on tag 2, so the wire numbering has a gap. A field 2 from a peer
    /// is kept as unknown extension data, and moving this member to tag 2 would stop it matching
    /// peers that send tag 3.
    /// </summary>
    private global::data.PBLootReward _oLootReward = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"oLootReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBLootReward oLootReward
    {
      get { return _oLootReward; }
      set { _oLootReward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
