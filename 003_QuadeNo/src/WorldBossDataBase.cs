/*
 * Describes the world boss entry in the adventure list. The constructor tags it as WorldBoss.
 * Enable checks the hero level required by schedule template 1, and IsOpen also needs a current
 * schedule template whose m_limit the hero meets.
 */
using UnityEngine;
using data;
public class WorldBossDataBase : IAdventureDataBase
{
    public WorldBossDataBase()
    {
        AdventureType = EAdventureType.WorldBoss;
    }
    public EAdventureType AdventureType
    {
        set
        {
            type = value;
        }
        get
        {
            return type;
        }
    }

    public string SpriteName
    {
        set
        {
            spriteName = value;
        }
        get
        {
            return spriteName;
        }
    }

    public override bool IsOpen()
    {
        if (!Enable())
        {
            return false;
        }
        WorldBossTemplate worldBossTimeData = ConfigInstance.Instance().GetWorldBossTime();
        uint level = HeroData.Instance.HeroLevel;
        if (worldBossTimeData == null)
        {
            return false;
        }
        // A hero at exactly m_limit passes, both here and in Enable.
        if (worldBossTimeData.m_limit > level)
        {
            return false;
        }
        return true;
    }

    public override bool Enable()
    {
        WorldBossTemplate worldBossTimeData = ConfigInstance.Instance().GetWorldBossTimeById(1);
        if (worldBossTimeData == null)
        {
            return false;
        }
        // Stores template 1's m_limit in openLevel only when that template exists.
        openLevel = worldBossTimeData.m_limit;
        if (HeroData.Instance.HeroLevel < worldBossTimeData.m_limit)
        {
            return false;
        }
        return true;
    }
}
