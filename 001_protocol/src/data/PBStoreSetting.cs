/*
 * Describes one store entry: an unsigned goods id, a nested PBLootReward, and an unsigned cost
 * type and money amount. PBStoreSettiingsDB keeps a list of these.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBStoreSetting")]
	public class PBStoreSetting : IExtensible
	{
		public PBStoreSetting() {}
		
		private uint _goods_id = default(uint);
		[ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint goods_id
		{
			get { return _goods_id; }
			set { _goods_id = value; }
		}
		private PBLootReward _goods = null;
		/// <summary>
		/// Written as a length-prefixed nested message under tag 2 and left out while null, so a
		/// reader must check for null before using it.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBLootReward goods
		{
			get { return _goods; }
			set { _goods = value; }
		}
		private uint _cost_type = default(uint);
		[ProtoMember(3, IsRequired = false, Name=@"cost_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cost_type
		{
			get { return _cost_type; }
			set { _cost_type = value; }
		}
		private uint _money = default(uint);
		/// <summary>
		/// money = 0 and an absent field decode the same. cost_type is a separate field, and
		/// nothing here ties the two together.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint money
		{
			get { return _money; }
			set { _money = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
