/*
 * Protobuf enum of fight kinds numbered 0 to 10 without gaps, with Common at 0, so any unset field
 * reads as a common fight.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"FightType")]
    public enum FightType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"Common", Value=0)]
        Common = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"JoustFight", Value=1)]
        JoustFight = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"Rob", Value=2)]
        Rob = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"Revenge", Value=3)]
        Revenge = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"WrestSlot", Value=4)]
        WrestSlot = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"CounterAttack", Value=5)]
        CounterAttack = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"SwordArena", Value=6)]
        SwordArena = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"WorldBoss", Value=7)]
        WorldBoss = 7,
        /// <summary>
        /// BloodFight is 8 here, while the ERoleIntVars blood-fight keys start at 1900; the two
        /// numberings are unrelated, so neither is an offset of the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BloodFight", Value=8)]
        BloodFight = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"FirstFight", Value=9)]
        FirstFight = 9,
        /// <summary>
        /// Test at 10 is the highest value, so a table indexed by this enum needs 11 entries.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Test", Value=10)]
        Test = 10
    }
}
