/*
 * Reply with an error_code and an optional rewards block, serialized by protobuf-net under tags 1
 * and 2.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCInstanceAdventureAck")]
  [Serializable]
  public class GCInstanceAdventureAck : global::ProtoBuf.IExtensible
  {
    public GCInstanceAdventureAck() {}

    /// <summary>
    /// Named error_code here, unlike err_code in the neighbouring replies. Only the tag and type
    /// matter on the wire, so the name difference does not affect decoding.
    /// </summary>
    private uint _error_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint error_code
    {
      get { return _error_code; }
      set { _error_code = value; }
    }

    /// <summary>
    /// Null until assigned and omitted when null, so a reply without rewards decodes with rewards
    /// null.
    /// </summary>
    private global::data.PBLootReward _rewards = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
