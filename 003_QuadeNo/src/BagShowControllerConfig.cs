/*
 * Loads bag-screen tab definitions from the SQLite table named by configName and serves them
 * grouped by UI type. Nothing is parsed from text. The first call to GetBagTabInfoWithType runs
 * GetData, which reads every row into a two-level dictionary keyed by UI type and then by tab
 * index. Column ordinals are resolved on the first row and reused for every later row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

public class BagShowControllerConfig : QuadeNoConfigBase
{
	/// <summary>
	/// The outer key is the UI type and the inner key is the tab index; a later row with the same
	/// pair replaces the earlier one.
	/// </summary>
	private Dictionary<uint, Dictionary<uint, BagShowTemplate>> allItems = new Dictionary<uint, Dictionary<uint, BagShowTemplate>>();

    public BagShowControllerConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }
    private void GetData()
    {
        // A non-empty cache means the table was already read, so the database is queried only
        // while nothing is cached; an empty table is therefore queried again on every call.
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
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                BagShowTemplate aBagShowTemplate = new BagShowTemplate();
                aBagShowTemplate.bagUIType = uint.Parse(reader.GetString(columnNameToIndexDict["界面类型"]));
                aBagShowTemplate.tabIndex = uint.Parse(reader.GetString(columnNameToIndexDict["分页索引"]));
                // The tab name is stored as text resolved through LanguageManager, not as the raw
                // id from the table.
                aBagShowTemplate.tabName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["分页名称"]));
                aBagShowTemplate.bagType = uint.Parse(reader.GetString(columnNameToIndexDict["背包类型"]));
                aBagShowTemplate.subType = uint.Parse(reader.GetString(columnNameToIndexDict["分页类型"]));

                if (!allItems.ContainsKey(aBagShowTemplate.bagUIType))
                {
                    allItems[aBagShowTemplate.bagUIType] = new Dictionary<uint, BagShowTemplate>();
                }

                allItems[aBagShowTemplate.bagUIType][aBagShowTemplate.tabIndex] = aBagShowTemplate;
            }
            reader.Close();
        }
        catch (Exception ex)
        {
            Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// Returns the cached inner dictionary itself, so callers share it with this config. Returns
    /// null when the UI type has no rows.
    /// </summary>
    public Dictionary<uint, BagShowTemplate> GetBagTabInfoWithType(uint uiType)
    {
        GetData();
        if (!allItems.ContainsKey(uiType))
        {
            return null;
        }
        return allItems[uiType];
    }

    #region 列属性
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("界面类型", reader.GetOrdinal(Utility.Base64Encode("界面类型")));
            columnNameToIndexDict.Add("分页索引", reader.GetOrdinal(Utility.Base64Encode("分页索引")));
            columnNameToIndexDict.Add("分页名称", reader.GetOrdinal(Utility.Base64Encode("分页名称")));
            columnNameToIndexDict.Add("背包类型", reader.GetOrdinal(Utility.Base64Encode("背包类型")));
            columnNameToIndexDict.Add("分页类型", reader.GetOrdinal(Utility.Base64Encode("分页类型")));
		}
	}
	#endregion
}
