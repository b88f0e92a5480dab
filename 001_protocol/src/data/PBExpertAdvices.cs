/*
 * A protobuf-net wrapper carrying a repeated list of PBExpertAdvice messages under tag 1, created
 * empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
  [ProtoContract(Name=@"PBExpertAdvices")]
  [Serializable]
  public class PBExpertAdvices : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Getter-only and readonly: decoding appends entries, and duplicates by id are kept as
    /// received.
    /// </summary>
    private readonly List<PBExpertAdvice> _advices = new List<PBExpertAdvice>();
    [ProtoMember(1, Name=@"advices", DataFormat = DataFormat.Default)]
    public List<PBExpertAdvice> advices
    {
      get { return _advices; }
    }
  	
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
