/*
 * Defines the protobuf-net contract GCSignInRefreshAck with an optional error code at tag 1 and an
 * optional PBConsecrate at tag 2, the same first two tags as GCSignInAck.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSignInRefreshAck")]
  public class GCSignInRefreshAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Varint; a code of 0 is omitted.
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
    /// Null when tag 2 is absent; a null value is not serialized.
    /// </summary>
    private data.PBConsecrate _consecrate;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consecrate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBConsecrate))]
    public data.PBConsecrate consecrate
    {
      get { return _consecrate; }
      set { _consecrate = value; }
    }
    /// <summary>
    /// A tag 3 sent to this type lands here rather than in a property, and it is written back out
    /// if the object is re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
