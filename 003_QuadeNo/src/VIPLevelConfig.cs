/*
 * Maps a player's cumulative recharge amount to a VIP level using a table of per-level thresholds.
 * Rows come either from config text through LoadConfigFromText or from the SQLite table named
 * configName through GetDBData. Every public lookup calls GetDBData first, and it does nothing
 * once allItems holds any row. Both loaders key allItems by level and raise maxVIPLevel to the
 * highest level seen, and GetVIPLevelByRechargeNum then walks levels 1 up to that maximum.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using data;

public class VIPLevelConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Highest level seen by either loader; it is only ever raised, so clearing allItems keeps the
    /// old value.
    /// </summary>
    uint maxVIPLevel;
    Dictionary<uint, VIPLevelTemplate> allItems = new Dictionary<uint, VIPLevelTemplate>();

    public VIPLevelConfig(string name)
        : base(name)
    {
        tableIndex = "VIPLevel";
    }

    public override bool LoadConfigFromText(string text)
    {
        QuadeNo.FxConfig tempConfig = new QuadeNo.FxConfig();
        if (!tempConfig.LoadConfigFromText(text))
        {
            return false;
        }

        allItems.Clear();
        for (int i = 0; i < tempConfig.GetCount(); ++i)
        {
            VIPLevelTemplate vipLevelTemplate = new VIPLevelTemplate();
            vipLevelTemplate.m_VIPLevel = uint.Parse(tempConfig.GetString(i, "VIPLevel")); 
            // Add below throws on a repeated level, so duplicate rows make this method throw
            // instead of returning false.
            vipLevelTemplate.m_NeedMoney = uint.Parse(tempConfig.GetString(i, "元宝数"));
            if (maxVIPLevel < vipLevelTemplate.m_VIPLevel)
            {
                maxVIPLevel = vipLevelTemplate.m_VIPLevel;
            }
            allItems.Add(vipLevelTemplate.m_VIPLevel, vipLevelTemplate);
        }

        return true;
    }

    public uint MaxVIPLevel
    {
        get
        {
            GetDBData();
            return maxVIPLevel;
        }
    }

    // 根据充值额度获取VIP等级
    public uint GetVIPLevelByRechargeNum(uint rechargeNum)
    {
        GetDBData();
        // MaxVIPLevel 是上限VIP，比如13就是13级
        for (uint i = 1; i <= maxVIPLevel; ++i )
        {
            VIPLevelTemplate vipLevelTemplate = GetVIPLevelTemplateByLevel(i);
            if (null == vipLevelTemplate)
            {
                // A gap anywhere in levels 1 to the maximum stops the walk and reports level 0.
                Debug.LogError("VIP level not found: " + i);
                return 0;
            }

            // The result is the level just below the first threshold the amount has not reached.
            // With level 1 needing 10 and level 2 needing 100, an amount of 50 passes i = 1, fails
            // at i = 2 and returns 1.
            if(rechargeNum < vipLevelTemplate.m_NeedMoney)
            {
                return i - 1;
            }
        }

        // Reached when the amount meets every threshold. With no rows loaded, the loop never runs
        // and the maximum returned is 0.
        return MaxVIPLevel;
    }

    public uint GetMyVIPLV()
    {
        return GetVIPLevelByRechargeNum( HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_TotalPayValue) );
    }

    public VIPLevelTemplate GetVIPLevelTemplateByLevel(uint vipLevel)
    {
        GetDBData();
        if (!allItems.ContainsKey(vipLevel))
        {
            return null;
        }

        return allItems[vipLevel];
    }

    void GetDBData()
    {
        // Any loaded row, from text or database, skips the query; an empty or unreadable table is
        // queried again on every call.
        if (allItems.Count > 0)
        {
            return;
        }

        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (!reader.HasRows)
        {
            Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while (reader.Read())
            {
                // Builds the column map once, from the first row read; later rows and later
                // queries reuse those ordinals.
                InitColumnNameToIndexDict(reader);

                VIPLevelTemplate vipLevelTemplate = new VIPLevelTemplate();
                vipLevelTemplate.m_VIPLevel = uint.Parse(reader.GetString(columnNameToIndexDict["VIPLevel"]));                
                vipLevelTemplate.m_NeedMoney = uint.Parse(reader.GetString(columnNameToIndexDict["元宝数"]));
                if (maxVIPLevel < vipLevelTemplate.m_VIPLevel)
                {
                    maxVIPLevel = vipLevelTemplate.m_VIPLevel;
                }
                // Indexer assignment lets a repeated level overwrite the earlier row instead of
                // throwing.
                allItems[vipLevelTemplate.m_VIPLevel] = vipLevelTemplate;
            }

            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError(configName + " not found! Exception: " + e);
        }
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            // Columns are stored under Utility.Base64Encode of each readable name, so the map
            // turns the readable key into that column's ordinal.
            columnNameToIndexDict.Add("VIPLevel", reader.GetOrdinal(Utility.Base64Encode("VIPLevel")));
            columnNameToIndexDict.Add("元宝数", reader.GetOrdinal(Utility.Base64Encode("元宝数")));
        }
    }
}
