/*
 * A protobuf-net message carrying one defender's outcome: its camp and position, a skill, amounts
 * for hurt and recover, several bool flags, and a repeated list of status values. Tags are sparse
 * (1, 2, 10, 20, 21, then 31 to 35), and only these numbers matter on the wire. Scalars equal to 0
 * or false are omitted on write. The status list starts empty and is filled by the reader. An
 * incoming tag outside this set goes to the extension store, not to a property.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBDefender")]
  [Serializable]
  public class PBDefender : global::ProtoBuf.IExtensible
  {
    private uint _camp = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint camp
    {
      get { return _camp; }
      set { _camp = value; }
    }
    private uint _pos = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private uint _skill = default(uint);
    /// <summary>
    /// Tag 10 follows tag 2 with a gap; a peer sending tags 3 to 9 lands in the extension store,
    /// and a new field must not reuse a number already in use here.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"skill", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill
    {
      get { return _skill; }
      set { _skill = value; }
    }
    private uint _hurt = default(uint);
    /// <summary>
    /// hurt and recover are separate unsigned values, and nothing here nets one against the other
    /// or caps either one.
    /// </summary>
    [ProtoMember(20, IsRequired = false, Name=@"hurt", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hurt
    {
      get { return _hurt; }
      set { _hurt = value; }
    }
    private uint _recover = default(uint);
    [ProtoMember(21, IsRequired = false, Name=@"recover", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recover
    {
      get { return _recover; }
      set { _recover = value; }
    }
    private bool _dodge = default(bool);
    /// <summary>
    /// Tags 31 to 33 and 35 are independent bools; any combination, including both dodge and crit
    /// set, is stored as received.
    /// </summary>
    [ProtoMember(31, IsRequired = false, Name=@"dodge", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool dodge
    {
      get { return _dodge; }
      set { _dodge = value; }
    }
    private bool _crit = default(bool);
    [ProtoMember(32, IsRequired = false, Name=@"crit", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool crit
    {
      get { return _crit; }
      set { _crit = value; }
    }
    private bool _shove = default(bool);
    [ProtoMember(33, IsRequired = false, Name=@"shove", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool shove
    {
      get { return _shove; }
      set { _shove = value; }
    }
    /// <summary>
    /// The list is readonly and has only a getter, so the reader adds decoded items to this
    /// instance rather than replacing it. No IsPacked is set, so each element is written as its own
    /// tag 34 entry; a list of 3 items gives 3 entries, and an empty list gives none.
    /// </summary>
    private readonly List<uint> _status = new List<uint>();
    [ProtoMember(34, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    public List<uint> status
    {
      get { return _status; }
    }
  	
    /// <summary>
    /// Tag 35 is kept apart from the status list: the flag and the list are set and sent
    /// independently.
    /// </summary>
    private bool _immue_status = default(bool);
    [ProtoMember(35, IsRequired = false, Name=@"immue_status", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool immue_status
    {
      get { return _immue_status; }
      set { _immue_status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Gives protobuf-net a lazily created store for unrecognised fields, so that data under unused
    /// tag numbers passes through a read-write cycle.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
