/*
 * Loads the whole daily target table from SQLite in one pass on first use. Each row is cached as a
 * DailyTargetTemplate keyed by its "枚举" value, and allTypes keeps those keys in row order. Both
 * public getters call GetAllData first, so either one can trigger the load. GetAllDailyTargetTypes
 * returns the types whose open level the hero has reached. Text fields are resolved through
 * LanguageManager during loading.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;

public class DailyTargetTemplate
{
    public uint type;
    public uint times;
    public string title;
    public string desc;
    public uint openPanelId;
    public string btnName;
    public string atlasPath;
    public string spriteName;
    public uint openLevel;
    public uint lootID;
    public uint level;
    public uint dungeonId;
}

public class DailyTargetConfig : QuadeNoConfigBase
{
    private Dictionary<uint, DailyTargetTemplate> allItems = new Dictionary<uint, DailyTargetTemplate>();
    /// <summary>
    /// Keys in the order rows were read. A repeated type is overwritten in allItems but appended
    /// here again, so it would appear twice in GetAllDailyTargetTypes.
    /// </summary>
    private List<uint> allTypes = new List<uint>();
    public DailyTargetConfig(string name) : base(name)
    {
        // Names the key column used for lookups into this table.
        tableIndex = "枚举";
    }

    /// <summary>
    /// Returns false without reading the text; data comes only from the database.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return false;
    }

    /// <summary>
    /// Keeps a type when its openLevel is at most HeroData.Instance.HeroLevel. With openLevel 10,
    /// hero level 9 drops the type and level 10 keeps it. Each call returns a new list.
    /// </summary>
    public List<uint> GetAllDailyTargetTypes()
    {
        GetAllData();
        uint level = HeroData.Instance.HeroLevel;
        List<uint> retList = new List<uint>();
        for (int i = 0; i < allTypes.Count; i++)
        {
            // Types come from the loaded rows themselves, so this lookup finds a template.
            DailyTargetTemplate tmp = GetDailyTargetTemplate(allTypes[i]);
            if (tmp.openLevel <= level)
            {
                retList.Add(allTypes[i]);
            }
        }
        return retList;
    }

    public DailyTargetTemplate GetDailyTargetTemplate(uint type)
    {
        GetAllData();
        if (!allItems.ContainsKey(type))
        {
            Debug.LogError("Daily target type not found: " + type);
            return null;
        }
        return allItems[type];
    }

    /// <summary>
    /// Runs only while the cache is empty. If the query fails, nothing is cached and the next call
    /// tries again. If a row fails to parse, the rows read before it stay cached, and because the
    /// count is then above zero, no reload happens.
    /// </summary>
    private void GetAllData()
    {
        if (allItems.Count > 0)
        {
            return;
        }
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (reader == null)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }

        if (!reader.HasRows)
        {
            UnityEngine.Debug.LogError(configName + " not found!");
            return;
        }

        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                DailyTargetTemplate item = new DailyTargetTemplate();
                item.type = uint.Parse(reader.GetString(columnNameToIndexDict["枚举"]));
                item.times = uint.Parse(reader.GetString(columnNameToIndexDict["次数"]));
                // Title, desc and btnName store localised text rather than the ids held in the
                // table.
                item.title = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["目标名称"]));
                item.desc = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["描述"]));
                item.openPanelId = uint.Parse(reader.GetString(columnNameToIndexDict["按钮路径"]));
                item.btnName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["按钮名字"]));
                item.atlasPath = reader.GetString(columnNameToIndexDict["图标Atlas"]);
                item.spriteName = reader.GetString(columnNameToIndexDict["图标SpriteName"]);
                item.openLevel = uint.Parse(reader.GetString(columnNameToIndexDict["开放等级"]));
                item.lootID = uint.Parse(reader.GetString(columnNameToIndexDict["奖励LootID"]));
                item.level = uint.Parse(reader.GetString(columnNameToIndexDict["等级"]));
                // Every numeric column must parse as uint, or the exception ends the whole load at
                // this row.
                item.dungeonId = uint.Parse(reader.GetString(columnNameToIndexDict["副本控制"]));
                allItems[item.type] = item;
                allTypes.Add(item.type);
            }

            reader.Close();
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(configName + " not found! Exception: " + e.ToString());
            return;
        }
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("枚举", reader.GetOrdinal(Utility.Base64Encode("枚举")));
            columnNameToIndexDict.Add("次数", reader.GetOrdinal(Utility.Base64Encode("次数")));
            columnNameToIndexDict.Add("目标名称", reader.GetOrdinal(Utility.Base64Encode("目标名称")));
            columnNameToIndexDict.Add("描述", reader.GetOrdinal(Utility.Base64Encode("描述")));
            columnNameToIndexDict.Add("按钮路径", reader.GetOrdinal(Utility.Base64Encode("按钮路径")));
            columnNameToIndexDict.Add("按钮名字", reader.GetOrdinal(Utility.Base64Encode("按钮名字")));
            columnNameToIndexDict.Add("图标Atlas", reader.GetOrdinal(Utility.Base64Encode("图标Atlas")));
            columnNameToIndexDict.Add("图标SpriteName", reader.GetOrdinal(Utility.Base64Encode("图标SpriteName")));
            columnNameToIndexDict.Add("开放等级", reader.GetOrdinal(Utility.Base64Encode("开放等级")));
            columnNameToIndexDict.Add("奖励LootID", reader.GetOrdinal(Utility.Base64Encode("奖励LootID")));
            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("副本控制", reader.GetOrdinal(Utility.Base64Encode("副本控制")));
        }
    }
}
