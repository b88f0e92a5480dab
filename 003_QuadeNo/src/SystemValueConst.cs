/// <summary>
/// Ids of the constants (SCGetConstantValueById) that the fight's result panel reads.
/// </summary>
public enum SystemValueConst
{
	EConstAcupointLevel = 1601,						//穴位等级上限
	EConstPerDayBloodFightMaxTimes = 2507,			//每日血战次数
	EConstBloodMonsterDisPlayRank = 2508,			//血战排名显示上限
}
