/*
 * Maps item types to bag placement data read from the SQLite table named by configName.
 * GetBagTypeTemplate runs GetData, which loads the whole table once into a dictionary keyed by
 * item type. The text loader does nothing and reports success.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

public class BagTypeTemplate
{
    public uint itemType;
    public uint bagType;
    public bool isUse;
    public string parameters;
}


public class BagTypeConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Keyed by item type; when an item type repeats in the table, the last row read is kept.
    /// </summary>
    private Dictionary<uint, BagTypeTemplate> allItems = new Dictionary<uint, BagTypeTemplate>();

    public BagTypeConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }
    private void GetData()
    {
        // Loading is skipped once any row is cached; an empty or missing table is queried again on
        // every lookup.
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
                BagTypeTemplate aBagTypeTemplate = new BagTypeTemplate();
                aBagTypeTemplate.itemType = uint.Parse(reader.GetString(columnNameToIndexDict["物品类型"]));
                aBagTypeTemplate.bagType = uint.Parse(reader.GetString(columnNameToIndexDict["背包类型"]));
                // Any non-zero value counts as usable: 0 gives false, and 1 or 2 give true.
                aBagTypeTemplate.isUse = uint.Parse(reader.GetString(columnNameToIndexDict["可否使用"])) == 0 ? false : true;
                // Kept as the raw column string with no parsing.
                aBagTypeTemplate.parameters = reader.GetString(columnNameToIndexDict["参数"]);
                allItems[aBagTypeTemplate.itemType] = aBagTypeTemplate;
            }
            reader.Close();
        }
        catch (Exception ex)
        {
            Debug.LogError(configName + " not found! Exception: " + ex.ToString());
        }
    }

    /// <summary>
    /// Returns null for item types that are not in the table, rather than throwing.
    /// </summary>
    public BagTypeTemplate GetBagTypeTemplate(uint itemType)
    {
        GetData();
        if (!allItems.ContainsKey(itemType))
        {
            return null;
        }
        return allItems[itemType];        
    }

    #region 列属性
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("物品类型", reader.GetOrdinal(Utility.Base64Encode("物品类型")));
            columnNameToIndexDict.Add("背包类型", reader.GetOrdinal(Utility.Base64Encode("背包类型")));
            columnNameToIndexDict.Add("可否使用", reader.GetOrdinal(Utility.Base64Encode("可否使用")));
            columnNameToIndexDict.Add("参数", reader.GetOrdinal(Utility.Base64Encode("参数")));
		}
	}
	#endregion
}
