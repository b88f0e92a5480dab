/*
 * Describes the blood-fight adventure entry. Enable compares the hero level with config constant
 * 2510. IsOpen also requires the role's count to be below the cap from constant 2500.
 */
using UnityEngine;

public class BloodFightDataBase : IAdventureDataBase
{
	public BloodFightDataBase()
	{
		AdventureType = EAdventureType.BloodFight;
	}

	public EAdventureType AdventureType
	{
		get { return type; } 
		set { type = value; }
	}

	public string SpriteName
	{
		get { return spriteName; }
		set { spriteName = value; }
	}

	public override bool IsOpen()
	{
		if (!Enable ())
			return false;
		uint openLv = ConfigInstance.Instance ().SCGetConstantValueById (2510u);
		uint playerLv = HeroData.Instance.HeroLevel;
		if (playerLv < openLv)
			return false;

		uint destroyMeltons = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer (data.ERoleIntVars.RoleIntVars_BloodFight_DestroyMeltons);
		uint maxCount = ConfigInstance.Instance ().SCGetConstantValueById (2500u);
		// For a cap of 10, counts 0–9 are open and 10 or more are closed.
		return destroyMeltons < maxCount;
	}

	public override bool Enable()
	{
		openLevel = ConfigInstance.Instance().SCGetConstantValueById(2510u);
		uint heroLv = HeroData.Instance.HeroLevel;
		if (heroLv >= openLevel)
		{
			return true;
		}
		return false;
	}


}
