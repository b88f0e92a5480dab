/*
 * Defines the protobuf-net contract GCSaleBoughtInfosChangeNtf, which wraps a single optional
 * PBSaleBoughtInfos value at tag 1.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSaleBoughtInfosChangeNtf")]
  public class GCSaleBoughtInfosChangeNtf : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null when tag 1 is absent, so an empty payload decodes to an object whose infos is null.
    /// </summary>
    private data.PBSaleBoughtInfos _infos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBSaleBoughtInfos))]
    public data.PBSaleBoughtInfos infos
    {
      get { return _infos; }
      set { _infos = value; }
    }
    /// <summary>
    /// Retains tags other than 1.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
