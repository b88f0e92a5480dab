/*
 * Wraps a list of timing-sale entries as a single repeated field in a protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCGetTimingSaleListAck")]
  [Serializable]
  public class GCGetTimingSaleListAck : global::ProtoBuf.IExtensible
  {
    public GCGetTimingSaleListAck() {}

    /// <summary>
    /// The reference is read-only: the list is created with the object and filled in place, by
    /// callers or by protobuf-net during decoding. An empty list writes nothing and decodes as an
    /// empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBTimingSaleListItem> _timing_sales = new global::System.Collections.Generic.List<PBTimingSaleListItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"timing_sales", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBTimingSaleListItem> timing_sales
    {
      get { return _timing_sales; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
