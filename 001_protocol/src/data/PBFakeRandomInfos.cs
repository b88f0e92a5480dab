/*
 * A protobuf-net wrapper holding a repeated list of PBFakeRandomInfo messages under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
  [ProtoContract(Name=@"PBFakeRandomInfos")]
  [Serializable]
  public class PBFakeRandomInfos : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts empty and has no setter. Decoding appends entries, and several entries with the same
    /// type are all kept.
    /// </summary>
    private readonly List<PBFakeRandomInfo> _infos = new List<PBFakeRandomInfo>();
    [ProtoMember(1, Name=@"infos", DataFormat = DataFormat.Default)]
    public List<PBFakeRandomInfo> infos
    {
      get { return _infos; }
    }
  	
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
