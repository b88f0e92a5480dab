/*
 * Holds hero and role base data with a timestamp, and records one laud by raising laud_times by
 * one and laud_points by config constant 1902.
 */
using data;
public class PlayerBaseInfo
{
	public WrapPBHero hero;
	public PBRoleBaseInfo baseInfo;
	public uint lastTimeStamp;
	
	public void LaudTimesAndPointAdd()
	{
		baseInfo.laud_times += 1;
		baseInfo.laud_points += ConfigInstance.Instance().SCGetConstantValueById(1902);
	}

}
