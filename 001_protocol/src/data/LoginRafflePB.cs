/*
 * Two protobuf-net data contracts: PBLoginRaffle holds two repeated unsigned-integer lists,
 * raffle_loots and reward_pos, and PBLoginRaffleRankingListDB pairs an unsigned time value with an
 * optional PBRankingListInfos message. Neither type contains behaviour; the serializer reads and
 * writes them through the tagged properties.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLoginRaffle")]
    [Serializable]
    public class PBLoginRaffle : IExtensible
    {
        private readonly List<uint> _raffle_loots = new List<uint>();
        private readonly List<uint> _reward_pos = new List<uint>();
        private IExtension extensionObject;

        public PBLoginRaffle() { }

        /// <summary>
        /// The tags here are 2 and 4. A field that arrives under any other tag is not mapped to a
        /// property and is held by the extension object instead of being dropped.
        /// </summary>
        [ProtoMember(2, Name = @"raffle_loots", DataFormat = DataFormat.TwosComplement)]
        public List<uint> raffle_loots
        {
            get { return _raffle_loots; }
        }

        [ProtoMember(4, Name = @"reward_pos", DataFormat = DataFormat.TwosComplement)]
        public List<uint> reward_pos
        {
            get { return _reward_pos; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
    
#pragma warning restore 1591

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBLoginRaffleRankingListDB")]
    [Serializable]
    public class PBLoginRaffleRankingListDB : IExtensible
    {
        private uint _time;
        private PBRankingListInfos _infos = null;
        private IExtension extensionObject;

        public PBLoginRaffleRankingListDB() { }

        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// This is null by default and skipped when null, so a reader must check infos before use;
        /// a record with no ranking data deserializes with infos still null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"infos", DataFormat = DataFormat.Default)]
        public PBRankingListInfos infos
        {
            get { return _infos; }
            set { _infos = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
