/*
 * Protobuf enum of integer properties of a warrior, in four numbered runs: 0 to 6, 10 to 21, 30 to
 * 54 and 60 to 71. The numbers 7 to 9, 22 to 29 and 55 to 59 are unused, so a table indexed by the
 * number needs 72 entries, 16 of them unnamed, beside the 56 members.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EWarriorIntProps")]
    public enum EWarriorIntProps
    {
        /// <summary>
        /// None is 0, so a default-initialised field of this type reads as None.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"None", Value=0)]
        None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_LEVEL", Value=1)]
        EWIP_LEVEL = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_Star", Value=2)]
        EWIP_Star = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_EXP", Value=3)]
        EWIP_EXP = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_CombatEffective", Value=4)]
        EWIP_CombatEffective = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_Sex", Value=5)]
        EWIP_Sex = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"PROFESSION", Value=6)]
        PROFESSION = 6,
        /// <summary>
        /// Members 10 to 16 carry an _UP suffix and 17 to 21 use longer names. The numbers stay
        /// contiguous across that change, so a range check of 10 to 21 covers both.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_HP_UP", Value=10)]
        EWIP_HP_UP = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_MO_UP", Value=11)]
        EWIP_MO_UP = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_ATK_UP", Value=12)]
        EWIP_ATK_UP = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_QUC_UP", Value=13)]
        EWIP_QUC_UP = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_STA_UP", Value=14)]
        EWIP_STA_UP = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_CRI_UP", Value=15)]
        EWIP_CRI_UP = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"EWIP_BLK_UP", Value=16)]
        EWIP_BLK_UP = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INT_PROPERTY_PARRY_ADD", Value=17)]
        WARRIOR_INT_PROPERTY_PARRY_ADD = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT", Value=18)]
        WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT", Value=19)]
        WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INT_PROPERTY_HURT_RESIST", Value=20)]
        WARRIOR_INT_PROPERTY_HURT_RESIST = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INT_PROPERTY_PRICE", Value=21)]
        WARRIOR_INT_PROPERTY_PRICE = 21,
        /// <summary>
        /// A property and its BASE_ form never share a number: WARRIOR_INTPROP_HP is 30 and
        /// WARRIOR_INTPROP_BASE_HP is 31, and WARRIOR_INTPROP_ATTACK is 34 while
        /// WARRIOR_INTPROP_BASE_ATT is 39.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INTPROP_HP", Value=30)]
        WARRIOR_INTPROP_HP = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INTPROP_BASE_HP", Value=31)]
        WARRIOR_INTPROP_BASE_HP = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INTPROP_ATTACKRATE", Value=32)]
        WARRIOR_INTPROP_ATTACKRATE = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INTPROP_DEFENSERATE", Value=33)]
        WARRIOR_INTPROP_DEFENSERATE = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INTPROP_ATTACK", Value=34)]
        WARRIOR_INTPROP_ATTACK = 34,
        /// <summary>
        /// MagicAttack (35) and AttackMag (40), and MagicDefence (37) and DefendMag (42), are
        /// distinct wire numbers despite their similar names, so matching one does not match the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MagicAttack", Value=35)]
        MagicAttack = 35,
        [global::ProtoBuf.ProtoEnum(Name=@"Defence", Value=36)]
        Defence = 36,
        [global::ProtoBuf.ProtoEnum(Name=@"MagicDefence", Value=37)]
        MagicDefence = 37,
        /// <summary>
        /// DodgeFinalTotal (38), Dodge (43), DodgePercentBase (64) and DodgeBase (71) are four
        /// separate keys.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DodgeFinalTotal", Value=38)]
        DodgeFinalTotal = 38,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INTPROP_BASE_ATT", Value=39)]
        WARRIOR_INTPROP_BASE_ATT = 39,
        [global::ProtoBuf.ProtoEnum(Name=@"AttackMag", Value=40)]
        AttackMag = 40,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR_INTPROP_BASE_DEF", Value=41)]
        WARRIOR_INTPROP_BASE_DEF = 41,
        [global::ProtoBuf.ProtoEnum(Name=@"DefendMag", Value=42)]
        DefendMag = 42,
        [global::ProtoBuf.ProtoEnum(Name=@"Dodge", Value=43)]
        Dodge = 43,
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorIntProps_Counter", Value=44)]
        WarriorIntProps_Counter = 44,
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorIntProps_AttackMin", Value=45)]
        WarriorIntProps_AttackMin = 45,
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorIntProps_Hero_AttackMin", Value=46)]
        WarriorIntProps_Hero_AttackMin = 46,
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorIntProps_WarriorPoint", Value=47)]
        WarriorIntProps_WarriorPoint = 47,
        /// <summary>
        /// The ratio members take 48 to 51 inside the 30 to 54 run. Point (52) is a separate key
        /// from WarriorIntProps_WarriorPoint (47).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EWarrior_DoublingRatio", Value=48)]
        EWarrior_DoublingRatio = 48,
        [global::ProtoBuf.ProtoEnum(Name=@"EWarrior_MissRatio", Value=49)]
        EWarrior_MissRatio = 49,
        [global::ProtoBuf.ProtoEnum(Name=@"EWarrior_HitRatio", Value=50)]
        EWarrior_HitRatio = 50,
        [global::ProtoBuf.ProtoEnum(Name=@"EWarrior_EvadeRatio", Value=51)]
        EWarrior_EvadeRatio = 51,
        [global::ProtoBuf.ProtoEnum(Name=@"Point", Value=52)]
        Point = 52,
        [global::ProtoBuf.ProtoEnum(Name=@"RISE_QUALITY_LV", Value=53)]
        RISE_QUALITY_LV = 53,
        [global::ProtoBuf.ProtoEnum(Name=@"EWarriorBloodconPoints", Value=54)]
        EWarriorBloodconPoints = 54,
        /// <summary>
        /// The last run starts at 60: 60 to 64 end in PercentBase, 65 and 66 in PercentExtraJob, 67
        /// to 70 in SinBase, and 71 is DodgeBase. The PercentBase and SinBase groups both follow
        /// the order attack physical, attack magic, defend physical, defend magic. So
        /// AttackPhyPercentBase + 3 = 63 = DefendMagPercentBase, and adding 7 moves to the SinBase
        /// twin: 60 + 7 = 67 = AttackPhySinBase.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AttackPhyPercentBase", Value=60)]
        AttackPhyPercentBase = 60,
        [global::ProtoBuf.ProtoEnum(Name=@"AttackMagPercentBase", Value=61)]
        AttackMagPercentBase = 61,
        [global::ProtoBuf.ProtoEnum(Name=@"DefendPhyPercentBase", Value=62)]
        DefendPhyPercentBase = 62,
        [global::ProtoBuf.ProtoEnum(Name=@"DefendMagPercentBase", Value=63)]
        DefendMagPercentBase = 63,
        [global::ProtoBuf.ProtoEnum(Name=@"DodgePercentBase", Value=64)]
        DodgePercentBase = 64,
        /// <summary>
        /// The ExtraJob pair covers only physical attack and defence, at 65 and 66, so it has no
        /// magic member to offset to.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AttackPhyPercentExtraJob", Value=65)]
        AttackPhyPercentExtraJob = 65,
        [global::ProtoBuf.ProtoEnum(Name=@"DefendPhyPercentExtraJob", Value=66)]
        DefendPhyPercentExtraJob = 66,
        [global::ProtoBuf.ProtoEnum(Name=@"AttackPhySinBase", Value=67)]
        AttackPhySinBase = 67,
        [global::ProtoBuf.ProtoEnum(Name=@"AttackMagSinBase", Value=68)]
        AttackMagSinBase = 68,
        [global::ProtoBuf.ProtoEnum(Name=@"DefendPhySinBase", Value=69)]
        DefendPhySinBase = 69,
        [global::ProtoBuf.ProtoEnum(Name=@"DefendMagSinBase", Value=70)]
        DefendMagSinBase = 70,
        [global::ProtoBuf.ProtoEnum(Name=@"DodgeBase", Value=71)]
        DodgeBase = 71
    }
}
