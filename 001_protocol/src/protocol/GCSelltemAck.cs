/*
 * Defines the protobuf-net contract GCSelltemAck with an optional error code at tag 1 and an
 * optional unsigned coin amount at tag 2.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSelltemAck")]
  public class GCSelltemAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Skipped on write when 0.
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
    /// Ranges from 0 to 4294967295; 0 is not written, so a zero amount and a missing one look the
    /// same to the reader.
    /// </summary>
    private uint _coin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    /// <summary>
    /// Keeps tags other than 1 and 2.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
