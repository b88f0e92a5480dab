/*
 * Wraps one optional data.PBInstanceActiveIncomeRate message and a repeated list of
 * data.PBCommonActiveIncomRate for ProtoBuf serialization. Unknown fields are kept in the
 * extension object.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActiveIncomeRateDB")]
    public class PBActiveIncomeRateDB : global::ProtoBuf.IExtensible
    {
        public PBActiveIncomeRateDB() {}

        private data.PBInstanceActiveIncomeRate _instance_active_income_rate;
        /// <summary>
        /// This is null by default and is not written while null, so a decoded object may still
        /// hold null here and readers must check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instance_active_income_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBInstanceActiveIncomeRate instance_active_income_rate
        {
            get { return _instance_active_income_rate; }
            set { _instance_active_income_rate = value; }
        }

        private readonly List<data.PBCommonActiveIncomRate> _rate_unit = new List<data.PBCommonActiveIncomRate>();
        /// <summary>
        /// The list uses field number 20, so 2 to 19 are unused in this contract. Decoding fills
        /// the list in place.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"rate_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBCommonActiveIncomRate> rate_unit
        {
            get { return _rate_unit; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
