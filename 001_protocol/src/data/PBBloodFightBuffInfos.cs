/*
 * Carries buff data: an initial buff given as a property id and value pair, plus a list of further
 * uint buff values. The pair and the list are independent fields, so the list may be empty while
 * the pair is set, or the reverse.
 */
using System;
using System.Collections.Generic;


namespace data {
	#region PBBloodFightBuffInfos
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBloodFightBuffInfos")]
	public class PBBloodFightBuffInfos : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBloodFightBuffInfos() {}
		

		/// <summary>
		/// The class does not tie init_buff_prop_id to init_buff_value. Each is written on its own,
		/// and a 0 in either is omitted.
		/// </summary>
		private uint _init_buff_prop_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"init_buff_prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint init_buff_prop_id
		{
			get { return _init_buff_prop_id; }
			set { _init_buff_prop_id = value; }
		}
		private uint _init_buff_value = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"init_buff_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint init_buff_value
		{
			get { return _init_buff_value; }
			set { _init_buff_value = value; }
		}
		/// <summary>
		/// Written unpacked, with one key per uint. An empty list adds no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _buffs = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(3, Name = @"buffs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> buffs
		{
			get { return _buffs; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
