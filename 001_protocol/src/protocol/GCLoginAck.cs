/*
 * Reply carrying err_code plus two string fields, relogin_session and data, under tags 1 to 3, for
 * protobuf-net.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCLoginAck")]
  [Serializable]
  public class GCLoginAck : global::ProtoBuf.IExtensible
  {
    public GCLoginAck() {}

    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }

    /// <summary>
    /// Strings are written as length-prefixed UTF-8. Because the declared default matches the
    /// initializer, an unset string is omitted on write and keeps the initializer's value on read
    /// rather than becoming null.
    /// </summary>
    private string _relogin_session = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"relogin_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string relogin_session
    {
      get { return _relogin_session; }
      set { _relogin_session = value; }
    }

    /// <summary>
    /// data shares the encoding and default handling of relogin_session. This class treats it as an
    /// opaque string and does no parsing of it.
    /// </summary>
    private string _data = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string data
    {
      get { return _data; }
      set { _data = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
