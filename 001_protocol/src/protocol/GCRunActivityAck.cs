/*
 * Defines the protobuf-net contract GCRunActivityAck, which holds only a repeated list of activity
 * units at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRunActivityAck")]
  public class GCRunActivityAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created with the object and exposed without a setter, so it is never null; reading appends
    /// each tag 1 element in order, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.PBRunActivityUnit> _activities = new global::System.Collections.Generic.List<data.PBRunActivityUnit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"activities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.PBRunActivityUnit> activities
    {
      get { return _activities; }
    }
  
    /// <summary>
    /// Keeps unknown tags so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
