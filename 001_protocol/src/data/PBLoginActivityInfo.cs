/*
 * Protobuf-net contract for one role's entry in a login activity: role_id, login_days and
 * last_timestamp, all unsigned integers. PBLoginActivity.infos holds a list of these, and the
 * class itself has no logic.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLoginActivityInfo")]
    [Serializable]
    public class PBLoginActivityInfo : IExtensible
    {
        private uint _role_id;
        private uint _login_days;
        private uint _last_timestamp;
        private IExtension extensionObject;

        public PBLoginActivityInfo() { }

        [ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"login_days", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint login_days
        {
            get { return _login_days; }
            set { _login_days = value; }
        }

        /// <summary>
        /// The value is stored as a 32-bit unsigned varint. A value of 0 is the default, is skipped
        /// on write and reads back as 0, so 0 cannot be told apart from a value that was never set.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"last_timestamp", DataFormat = DataFormat.TwosComplement)]
        public uint last_timestamp
        {
            get { return _last_timestamp; }
            set { _last_timestamp = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
