/*
 * Holds a list of uint spot values and one is_four_card flag. The list is readonly and filled in
 * place on read, and the flag is omitted on write while false.
 */
using System;
using System.Collections.Generic;


namespace data {
	#region PBBloodFightFullStarSpotInfos
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBloodFightFullStarSpotInfos")]
	public class PBBloodFightFullStarSpotInfos : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBloodFightFullStarSpotInfos() {}
		

		/// <summary>
		/// The order of spot values is kept exactly as added, since a protobuf repeated field is
		/// written and read in sequence. Duplicates are not removed.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _spot = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name = @"spot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> spot
		{
			get { return _spot; }
		}
		private bool _is_four_card = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_four_card", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_four_card
		{
			get { return _is_four_card; }
			set { _is_four_card = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
