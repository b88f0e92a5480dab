/*
 * Defines the protobuf-net contract GCScapegoatBabyStateChgAck with an optional error code at tag
 * 1 and an optional unsigned state at tag 2.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCScapegoatBabyStateChgAck")]
  public class GCScapegoatBabyStateChgAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Varint; a code of 0 is dropped on write.
    /// </summary>
    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    
    /// <summary>
    /// Values are not checked here and any uint is accepted; 0 is omitted on write, so it reads
    /// back the same as no state at all.
    /// </summary>
    private uint _state;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Retains unknown tags for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
