/*
 * Wraps a repeated list of PBStatusBalance messages as tag 1. The list has no setter, is written
 * as one length-prefixed entry per element, and gains entries when data is merged in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBStatusBalances")]
	public class PBStatusBalances : IExtensible
	{
		public PBStatusBalances() {}
		
		private readonly List<PBStatusBalance> _status_balances = new List<PBStatusBalance>();
		[ProtoMember(1, Name=@"status_balances", DataFormat = DataFormat.Default)]
		public List<PBStatusBalance> status_balances
		{
			get { return _status_balances; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
