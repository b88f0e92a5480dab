/*
 * Describes the mysterious-store adventure entry. Its open level comes from constant 32000 at
 * construction, and IsOpen is true only while hasOpenMysteriousStorePanel is false and the hero
 * has reached that level.
 */
using protocol;
using data;

public class MysteriousStoreDataBase : IAdventureDataBase
{
	public MysteriousStoreDataBase()
	{
		AdventureType = EAdventureType.MysteriousStore;
        openLevel = ConfigInstance.Instance().SCGetConstantValueById(32000);
	}

	public EAdventureType AdventureType
	{
		get
		{
			return type;
		}
		set
		{
			this.type = value;
		}
	}

	public string SpriteName
	{
		get
		{
			return spriteName;
		}
		set
		{
			this.spriteName = value;
		}
	}

	/// <summary>
	/// 是否开启
	/// </summary>
	public override bool IsOpen()
	{
        return !AdventureDataManager.Instance.hasOpenMysteriousStorePanel && Enable();
	}

    /// <summary>
    /// 是否开启功能
    /// </summary>
    /// <returns></returns>
    public override bool Enable()
    {
        //开启等级
        if (openLevel > HeroData.Instance.HeroLevel)
        {
            return false;
        }

        // Reaching the level exactly counts: openLevel 20 with HeroLevel 20 returns true.
        return true;
    }
}
