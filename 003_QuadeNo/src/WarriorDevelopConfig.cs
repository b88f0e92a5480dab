/*
 * Lazily reads the whole disciple development table, mapping each ID to a consumption-table ID.
 * While the cache is empty, both public getters call GetAllData, which fills allItems by ID and
 * allIds in read order. LoadConfigFromText ignores its text.
 */
using Mono.Data.Sqlite;
using System.Collections.Generic;
using UnityEngine;

public class WarriorDevelopTemplate
{
    public uint id;		//	ID
    public uint consumeId;		//	消耗表ID
}

/// <summary>
/// 弟子培养表
/// </summary>
public class WarriorDevelopConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, WarriorDevelopTemplate> allItems = new Dictionary<uint, WarriorDevelopTemplate>();
    /// <summary>
    /// IDs in database read order; a repeated ID would appear twice here while allItems keeps only
    /// the last row.
    /// </summary>
    private List<uint> allIds = new List<uint>();

    public WarriorDevelopConfig(string name)
        : base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public WarriorDevelopTemplate GetWarriorDevelopTemplateByID(uint id)
    {
        // An empty or unreadable table leaves the cache empty, so each call queries again.
        if(allItems.Count == 0)
        {
            //read all of config
            GetAllData();

        }

        // The dictionary indexer throws KeyNotFoundException for an ID that is not in the table.
        return allItems[id];
    }

    public List<uint> GetAllDevelopIds()
    {
        if (allItems.Count == 0)
        {
            //read all of config
            GetAllData();
        }

        // Returns the cached list itself, so changes made by callers alter it.
        return allIds;
    }

    private void GetAllData()
    {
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
                InitColumnNameToIndexDict(reader);

                WarriorDevelopTemplate template = new WarriorDevelopTemplate();
                template.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                template.consumeId = uint.Parse(reader.GetString(columnNameToIndexDict["消耗表ID"]));
                allItems[template.id] = template;
                allIds.Add(template.id);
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
            // ID
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            // 消耗表ID
            columnNameToIndexDict.Add("消耗表ID", reader.GetOrdinal(Utility.Base64Encode("消耗表ID")));
        }
    }
}
