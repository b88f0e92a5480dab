/*
 * A protobuf-net message that pairs a nested base activity with a repeated list of discount
 * primitive messages. The nested part stays null unless it was set or present in the input, and a
 * null value is not written. The primitives list is created empty and only grows, under tag 11.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBDiscountActivity")]
  [Serializable]
  public class PBDiscountActivity : global::ProtoBuf.IExtensible
  {
    private PBBaseActivity _base_activity = null;
    /// <summary>
    /// A nested message field; callers must check for null before reading into it, because absent
    /// input leaves it null.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBBaseActivity base_activity
    {
      get { return _base_activity; }
      set { _base_activity = value; }
    }
    /// <summary>
    /// Tag 11 holds repeated sub-messages, each written as its own length-delimited entry in list
    /// order; a getter-only list means decoding appends to this one.
    /// </summary>
    private readonly List<PBDiscountActivityPrimitive> _primitives = new List<PBDiscountActivityPrimitive>();
    [ProtoMember(11, Name=@"primitives", DataFormat = DataFormat.Default)]
    public List<PBDiscountActivityPrimitive> primitives
    {
      get { return _primitives; }
    }
  	
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
