/*
 * Holds an ordered run of stage rows, each with a type and a child table id, loaded either from
 * text through FxConfig or from the SQLite table named by configName. Only the database load fills
 * point, which is the number of type 1 rows seen up to and including that row. GetNextBuffWithId
 * and GetNextBoxWithId walk the cached rows from a given id, counting type 1 rows until a type 2
 * or type 3 row appears.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

public class BloodFightTemplate
{
    public uint id;
    public uint type;
    public uint childTableId;
    public uint point;
}

public class BloodFightConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Shared by both loaders and both scanners; the scanners take its enumeration order as the row
    /// order.
    /// </summary>
    private Dictionary<uint, BloodFightTemplate> allitems = new Dictionary<uint, BloodFightTemplate>();

    public BloodFightConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }
    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if (!config.LoadConfigFromText(text))
        {
            return false;
        }
        // Clearing first makes a text load replace all earlier rows instead of merging with them.
        allitems.Clear();
        for (int i = 0; i < config.GetCount(); ++i)
        {
            BloodFightTemplate template = new BloodFightTemplate();
            template.id = uint.Parse(config.GetString(i, "ID"));
            template.type = uint.Parse(config.GetString(i, "类型"));
            template.childTableId = uint.Parse(config.GetString(i, "子表ID"));

            // A duplicate ID keeps the first row seen, and point stays 0 on this path.
            if (!allitems.ContainsKey(template.id))
            {
                allitems.Add(template.id, template);
            }
        }
        return true;
    }

    public BloodFightTemplate GetBlootFightBaseById(uint id)
    {
        // Id 0 is treated as no entry and returns null without a query.
        if (0 == id)
        {
            return null;
        }
        // A miss triggers a full table read, which overwrites cached rows by id.
        if (!allitems.ContainsKey(id))
        {
            GetAllData();
        }
       return allitems[id];
    }
    private void GetAllData()
    {
        SqliteDataReader aReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == aReader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (!aReader.HasRows)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        try
        {
            // A running count across the whole read. For example, rows of type 1, 2, 1, 3 get
            // points 1, 1, 2, 2.
            uint point = 0;
            while (aReader.Read())
            {
                InitColumnNameToIndexDict(aReader);
                BloodFightTemplate aBloodFight = new BloodFightTemplate();
                aBloodFight.id = uint.Parse(aReader.GetString(columnNameToIndexDict["ID"]));
                aBloodFight.type = uint.Parse(aReader.GetString(columnNameToIndexDict["类型"]));
                aBloodFight.childTableId = uint.Parse(aReader.GetString(columnNameToIndexDict["子表ID"]));
                if (aBloodFight.type == 1)
                {
                    point++;
                }
                aBloodFight.point = point;
                // Rows loaded earlier by text or a repeated call are replaced in place.
                allitems[aBloodFight.id] = aBloodFight;
            }
            aReader.Close();
        }
        catch (Exception ex)
        {
            Debug.LogError(configName + ". Exception: " + ex.ToString());
        }
    }

    public uint GetNextBuffWithId(uint id)
    {
        // The table is read only when nothing is cached, so rows from an earlier text load are
        // scanned as they are.
        if (allitems.Count <= 0)
        {
            GetAllData();
        }
        // record turns on at the row whose id matches and stays on, so earlier rows are ignored
        // and the matching row counts if it is type 1. For example, types 1, 1, 3, 1, 2 from the
        // match onward return 3. With no later type 2 row, the total counted is returned, and the
        // result is 0 when the id is absent.
        bool record = false;
        uint point = 0;
        foreach (BloodFightTemplate data in allitems.Values)
        {
            if (data.id == id)
            {
                record = true;
            }
            if (record)
            {
                if (data.type == 2)
                {
                    return point;
                }
                else if(data.type == 1)
                {
                    point++;
                }
            }
        }
        return point;
    }
    /// <summary>
    /// Same walk as GetNextBuffWithId, but it stops at the first type 3 row, so type 2 rows are
    /// passed over without counting.
    /// </summary>
    public uint GetNextBoxWithId(uint id)
    {
        if (allitems.Count <= 0)
        {
            GetAllData();
        }
        bool record = false;
        uint point = 0;
        foreach (BloodFightTemplate data in allitems.Values)
        {
            if (data.id == id)
            {
                record = true;
            }
            if (record)
            {
                if (data.type == 3)
                {
                    return point;
                }
                else if (data.type == 1)
                {
                    point++;
                }
            }
        }
        return point;
    }

    #region 列属性
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
            columnNameToIndexDict.Add("子表ID", reader.GetOrdinal(Utility.Base64Encode("子表ID")));
		}
	}
	#endregion
}
