/*
 * Reply message carrying a rank type and a repeated list of rank items, mapped to the wire by
 * protobuf-net.
 */
using System;
using System.Collections.Generic;
namespace protocol {
  [Serializable, global::ProtoBuf.ProtoContract(Name = "GCGetBloodFightRankAck")]
  public class GCGetBloodFightRankAck : global::ProtoBuf.IExtensible {
    public GCGetBloodFightRankAck() {}
    
    private uint _type;
    /// <summary>
    /// Varint under tag 1; a type of zero equals the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((uint)0)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Get-only and created at construction, so the list is never null. protobuf-net adds decoded
    /// items to it, and an empty list puts nothing on the wire.
    /// </summary>
    private readonly List<data.PBBloodFightRankItem> _rank = new List<data.PBBloodFightRankItem>();
    [global::ProtoBuf.ProtoMember(2, Name="rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<data.PBBloodFightRankItem> rank
    {
      get { return _rank; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
