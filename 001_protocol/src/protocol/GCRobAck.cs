/*
 * Defines the protobuf-net contract GCRobAck with five optional fields at tags 1 to 5: an error
 * code, a template id, a rob flag, a loot reward and a fight procedure. Scalars equal to their
 * default (0 or false) and null references are left out when serialized, and reading fills only
 * the tags present in the input.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRobAck")]
  public class GCRobAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Written as a plain varint under TwosComplement; 0 is never written, so readers see 0 whether
    /// it was sent or not.
    /// </summary>
    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    
    private uint _template_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    
    /// <summary>
    /// False is the default and is not written; only true appears on the wire.
    /// </summary>
    private bool _rob;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rob", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool rob
    {
      get { return _rob; }
      set { _rob = value; }
    }
    
    /// <summary>
    /// Null unless tag 4 is present in the input; check it before reading its contents.
    /// </summary>
    private data.PBLootReward _reward;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBLootReward))]
    public data.PBLootReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    
    /// <summary>
    /// Null unless tag 5 is present; a null value adds no bytes on write.
    /// </summary>
    private data.PBFightProcedure _fight_procedure;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBFightProcedure))]
    public data.PBFightProcedure fight_procedure
    {
      get { return _fight_procedure; }
      set { _fight_procedure = value; }
    }
    /// <summary>
    /// Keeps any tag other than 1 to 5 so re-serializing this object does not drop it; protobuf-net
    /// reaches it only through the explicit IExtensible implementation below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
