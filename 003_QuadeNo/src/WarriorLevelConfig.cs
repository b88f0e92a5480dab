/*
 * Supplies per-level experience requirements for four disciple grades, plus a monster property
 * factor, from the SQLite table named configName. GetWarriorLevelTemplateByLevel reads and caches
 * one row on demand, and GetMaxLevel reads every row once to find the highest level.
 * GetLevelUpExpByLevel picks the experience column that matches an item quality. Both read paths
 * share allItems and the column map built from the first row read.
 */
using Mono.Data.Sqlite;
using System.Collections.Generic;
using UnityEngine;
using data;

public class WarriorLevelTemplate
{
    public uint level;		//	等级
    public uint jiaNeedExp;		//	甲级弟子升级所需经验
    public uint yiNeedExp;		//	乙级弟子升级所需经验
    public uint bingNeedExp;		//	丙级弟子升级所需经验
    public uint dingNeedExp;		//	丁级弟子升级所需经验
    public uint monsterPropFactor;		//	怪物能力修正
}

/// <summary>
/// 弟子等级表
/// </summary>
public class WarriorLevelConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// 0 means not yet computed; GetMaxLevel keeps querying until it finds a nonzero maximum.
    /// </summary>
    private uint maxLevel = 0;
    private Dictionary<uint, WarriorLevelTemplate> allItems = new Dictionary<uint, WarriorLevelTemplate>();

    public WarriorLevelConfig(string name)
        : base(name)
    {
        // The level column is the lookup key, Base64-encoded when placed in queries.
        tableIndex = "等级";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// 通过等级获取到模板数据对象
    /// </summary>
    /// <param name="level">等级</param>
    /// <returns>模板数据对象</returns>
    public WarriorLevelTemplate GetWarriorLevelTemplateByLevel(uint level)
    {
        // Level 0 has no row and is never queried.
        if (level == 0)
        {
            return null;
        }

        if (!allItems.ContainsKey(level))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), level));
            if (null == reader)
            {
                Debug.LogError(configName + " not found! ID: " + level);
                return null;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + level);
                return null;
            }

            try
            {
                if(reader.Read())
                {
                    InitColumnNameToIndexDict(reader);

                    WarriorLevelTemplate template = new WarriorLevelTemplate();
                        
                    template.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"]));		//	等级
                    template.jiaNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["甲级弟子升级所需经验"]));		//	甲级弟子升级所需经验
                    template.yiNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["乙级弟子升级所需经验"]));		//	乙级弟子升级所需经验
                    template.bingNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["丙级弟子升级所需经验"]));		//	丙级弟子升级所需经验
                    template.dingNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["丁级弟子升级所需经验"]));		//	丁级弟子升级所需经验
                    template.monsterPropFactor = uint.Parse(reader.GetString(columnNameToIndexDict["怪物能力修正"]));		//	怪物能力修正

                    // Cached under the requested level, whereas GetMaxLevel caches by the parsed
                    // level.
                    allItems[level] = template;
                }

                reader.Close();
                
            }
            catch (System.Exception e)
            {
                Debug.LogError(configName + " not found! ID: " + level + ". Exception: " + e);
                // Nothing is cached on failure, so the next call for this level queries again.
                return null;
            }
        }

        return allItems[level];
    }

    public uint GetMaxLevel()
    {
        if (maxLevel != 0)
        {
            return maxLevel;
        }
        // Reads the whole table, which also fills the per-level cache used by
        // GetWarriorLevelTemplateByLevel.
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return maxLevel;
        }
        if (!reader.HasRows)
        {
            Debug.LogError(configName + " not found!");
            return maxLevel;
        }

        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                WarriorLevelTemplate template = new WarriorLevelTemplate();

                template.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"]));		//	等级
                template.jiaNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["甲级弟子升级所需经验"]));		//	甲级弟子升级所需经验
                template.yiNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["乙级弟子升级所需经验"]));		//	乙级弟子升级所需经验
                template.bingNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["丙级弟子升级所需经验"]));		//	丙级弟子升级所需经验
                template.dingNeedExp = uint.Parse(reader.GetString(columnNameToIndexDict["丁级弟子升级所需经验"]));		//	丁级弟子升级所需经验
                template.monsterPropFactor = uint.Parse(reader.GetString(columnNameToIndexDict["怪物能力修正"]));		//	怪物能力修正

                // Overwrites any row cached earlier for the same level.
                allItems[template.level] = template;
            }

            reader.Close();

        }
        catch (System.Exception e)
        {
            Debug.LogError(configName + " not found! Exception: " + e);
            // Returns 0 with maxLevel left unset; rows parsed before the failure stay cached.
            return maxLevel;
        }

        // The maximum covers every cached key, including keys cached earlier by single-level
        // lookups; for keys 1, 2 and 60 it is 60.
        foreach( uint id in allItems.Keys)
        {
            if (maxLevel < id)
            {
                maxLevel = id;
            }
        }

        return maxLevel;

    }
    /// <summary>
    /// 根据弟子等级和品质获取该级内一级数据及所需经验
    /// </summary>
    /// <param name="level">弟子等级</param>
    /// <param name="quality">弟子品质</param>
    public uint GetLevelUpExpByLevel(uint level,EItemQuality quality)
    {
        WarriorLevelTemplate template = GetWarriorLevelTemplateByLevel(level);
        if(template == null)
        {
            return 0;
        }
        // White reads dingNeedExp, green bingNeedExp, blue yiNeedExp and pink jiaNeedExp, so a
        // blue disciple at level 5 gets yiNeedExp from the level 5 row.
        switch(quality)
        {
            case EItemQuality.EIQ_WHITE:
                return template.dingNeedExp;
            case EItemQuality.EIQ_GREEN:
                return template.bingNeedExp;
            case EItemQuality.EIQ_BLUE:
                return template.yiNeedExp;
            case EItemQuality.EIQ_PINK:
                return template.jiaNeedExp;
        }

        // Any other quality, or a missing level above, yields 0 experience.
        return 0;
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            // 等级
            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            // 甲级弟子升级所需经验
            columnNameToIndexDict.Add("甲级弟子升级所需经验", reader.GetOrdinal(Utility.Base64Encode("甲级弟子升级所需经验")));
            // 乙级弟子升级所需经验
            columnNameToIndexDict.Add("乙级弟子升级所需经验", reader.GetOrdinal(Utility.Base64Encode("乙级弟子升级所需经验")));
            // 丙级弟子升级所需经验
            columnNameToIndexDict.Add("丙级弟子升级所需经验", reader.GetOrdinal(Utility.Base64Encode("丙级弟子升级所需经验")));
            // 丁级弟子升级所需经验
            columnNameToIndexDict.Add("丁级弟子升级所需经验", reader.GetOrdinal(Utility.Base64Encode("丁级弟子升级所需经验")));
            // 怪物能力修正
            columnNameToIndexDict.Add("怪物能力修正", reader.GetOrdinal(Utility.Base64Encode("怪物能力修正")));
        }
    }

}
