/*
 * Defines the protobuf-net contract GCSearchFriendAck, which holds a repeated list of unsigned
 * role values at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSearchFriendAck")]
  public class GCSearchFriendAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Never null and getter-only; each value is written as its own varint because IsPacked is not
    /// set, and reading appends values in input order, duplicates included.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _roles = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> roles
    {
      get { return _roles; }
    }
  
    /// <summary>
    /// Retains unknown tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
