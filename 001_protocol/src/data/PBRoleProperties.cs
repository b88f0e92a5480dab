/*
 * Protobuf-net container for role variables, split into six repeated lists by kind (string, int,
 * limited int, timed, daily and daily timing recover) in tags 1 to 6. Each list is read-only and
 * created with the object, so none is ever null and an empty list adds no bytes to the output.
 * Decoding appends items to the existing lists, so reusing an instance without clearing it mixes
 * old and new entries.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleProperties")]
    public class PBRoleProperties : global::ProtoBuf.IExtensible
    {
        public PBRoleProperties() {}

        /// <summary>
        /// Items are written in list order, one length-delimited record per entry. Nothing here
        /// checks for duplicate entries within or across the lists.
        /// </summary>
        private readonly List<data.PBStringRoleVar> _str_vars = new List<data.PBStringRoleVar>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"str_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBStringRoleVar> str_vars
        {
            get { return _str_vars; }
        }

        private readonly List<data.PBIntRoleVar> _int_vars = new List<data.PBIntRoleVar>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"int_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBIntRoleVar> int_vars
        {
            get { return _int_vars; }
        }

        private readonly List<data.PBLimitedIntRoleVar> _limited_int_vars = new List<data.PBLimitedIntRoleVar>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"limited_int_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBLimitedIntRoleVar> limited_int_vars
        {
            get { return _limited_int_vars; }
        }

        private readonly List<data.PBTimedRoleVar> _timed_vars = new List<data.PBTimedRoleVar>();
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timed_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBTimedRoleVar> timed_vars
        {
            get { return _timed_vars; }
        }

        private readonly List<data.PBDailyRoleVar> _daily_vars = new List<data.PBDailyRoleVar>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"daily_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBDailyRoleVar> daily_vars
        {
            get { return _daily_vars; }
        }

        /// <summary>
        /// Tag 6 is the highest tag used. A new list needs a fresh tag, so that readers without it
        /// keep the data in the extension object.
        /// </summary>
        private readonly List<data.PBDailyTimingRecoverVar> _daily_timing_recover_vars = new List<data.PBDailyTimingRecoverVar>();
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"daily_timing_recover_vars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBDailyTimingRecoverVar> daily_timing_recover_vars
        {
            get { return _daily_timing_recover_vars; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
