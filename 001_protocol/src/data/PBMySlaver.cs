/*
 * Protobuf-net contract for one PBMySlaver record: a role_id, a nick string and four unsigned
 * integers, end_time, cur_income, start_cal_income_time and end_flog_time. The class only stores
 * values. It computes nothing from the time fields or cur_income, so no relation among them is
 * enforced here.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBMySlaver")]
    [Serializable]
    public class PBMySlaver : IExtensible
    {
        private uint _role_id;
        private string _nick = "";
        private uint _end_time;
        private uint _cur_income;
        private uint _start_cal_income_time;
        private uint _end_flog_time;
        private IExtension extensionObject;

        public PBMySlaver() { }

        [ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
      

        /// <summary>
        /// These are unsigned 32-bit values, so a stored value cannot be negative; 0 is the default
        /// and is not written.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.TwosComplement)]
        public uint end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"cur_income", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint cur_income
        {
            get { return _cur_income; }
            set { _cur_income = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"start_cal_income_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint start_cal_income_time
        {
            get { return _start_cal_income_time; }
            set { _start_cal_income_time = value; }
        }

        [DefaultValue(default(uint))]
        [ProtoMember(5, IsRequired = false, Name = @"end_flog_time", DataFormat = DataFormat.TwosComplement)]
        public uint end_flog_time
        {
            get { return _end_flog_time; }
            set { _end_flog_time = value; }
        }

        /// <summary>
        /// This property is declared second among the fields but mapped to tag 6. The tag, not
        /// declaration or property order, decides the wire field, so moving this property does no
        /// harm, while renumbering it would break reading of stored records.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"nick", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string nick
        {
            get { return _nick; }
            set { _nick = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
