/*
 * Defines the protobuf-net contract GCSeriesInnsummonAck: an error code at tag 1, an id at tag 2
 * and a repeated list of loot rewards at tag 3. The two scalars are optional and skipped at 0, and
 * the list always exists as an object but writes nothing when empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSeriesInnsummonAck")]
  public class GCSeriesInnsummonAck : global::ProtoBuf.IExtensible
  {
    
    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    
    /// <summary>
    /// Varint; an id of 0 is not written and reads back the same as an absent one.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Readonly and created up front, so callers add to it rather than assign it; on read, each tag
    /// 3 entry is appended in the order the sender used.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.PBLootReward> _reward = new global::System.Collections.Generic.List<data.PBLootReward>();
    [global::ProtoBuf.ProtoMember(3, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.PBLootReward> reward
    {
      get { return _reward; }
    }
  
    /// <summary>
    /// Keeps tags other than 1 to 3.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
