/*
 * A protobuf-net message for one equipment item: a nested unique-id message, a template id, a
 * minor property id and value, a repeated list of hole values, and unsigned level, stars,
 * stars_exp, cost and social_status. Tags run 1 to 10 with no gaps. The id is a nested message
 * that defaults to null. The holes list starts empty and is appended to when read. Every scalar
 * equal to 0 is left out of the output, so a new PBEquip with nothing set serializes to zero
 * bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBEquip")]
  [Serializable]
  public class PBEquip : global::ProtoBuf.IExtensible
  {
    private PBUniqueId _id = null;
    /// <summary>
    /// A nested PBUniqueId written as a length-delimited sub-message; it is null until set or
    /// decoded, and a null id is not written.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBUniqueId id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _template_id = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    private uint _minor_prop_id = default(uint);
    /// <summary>
    /// minor_prop_id and minor_prop_value are separate tags (3 and 4); this class does not require
    /// one whenever the other is present.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"minor_prop_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint minor_prop_id
    {
      get { return _minor_prop_id; }
      set { _minor_prop_id = value; }
    }
    private uint _minor_prop_value = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"minor_prop_value", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint minor_prop_value
    {
      get { return _minor_prop_value; }
      set { _minor_prop_value = value; }
    }
    private readonly List<uint> _holes = new List<uint>();
    /// <summary>
    /// A repeated uint field that is not packed: holes [0, 5] becomes two tag 5 entries, and the 0
    /// is kept, because default skipping does not apply to list elements. The list cannot be
    /// replaced, only modified, because it has no setter.
    /// </summary>
    [ProtoMember(5, Name=@"holes", DataFormat = DataFormat.TwosComplement)]
    public List<uint> holes
    {
      get { return _holes; }
    }
  	
    private uint _level = default(uint);
    [ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _stars = default(uint);
    /// <summary>
    /// stars and stars_exp are stored independently; nothing here rolls stars_exp over into stars.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"stars", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stars
    {
      get { return _stars; }
      set { _stars = value; }
    }
    private uint _stars_exp = default(uint);
    [ProtoMember(8, IsRequired = false, Name=@"stars_exp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stars_exp
    {
      get { return _stars_exp; }
      set { _stars_exp = value; }
    }
    private uint _cost = default(uint);
    [ProtoMember(9, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cost
    {
      get { return _cost; }
      set { _cost = value; }
    }
    private uint _social_status = default(uint);
    /// <summary>
    /// The last field is tag 10. A field added later needs a number not already used here, to stay
    /// compatible with stored or in-flight data.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"social_status", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint social_status
    {
      get { return _social_status; }
      set { _social_status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields with unknown tags, created lazily, so that an equip read from a newer peer
    /// keeps them when re-sent.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
