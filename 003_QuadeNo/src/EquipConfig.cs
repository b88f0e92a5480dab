/*
 * Loads the equipment table from the SQLite database on first need and caches each row as an
 * EquipTemplate keyed by id. GetEquipById loads before it looks up, and LoadAllEquip can also be
 * called on its own to load ahead of time. Both stop at once when the cache already holds rows. U
 * reads each value as text and parses it as an unsigned number.
 */
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The equipment table, read whole from the database on first use.
/// </summary>
public class EquipConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "装备类型", "属性类型", "基础值", "成长值", "最大星级" };
    private Dictionary<uint, EquipTemplate> allItems = new Dictionary<uint, EquipTemplate>();

    public EquipConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Logs and returns null for an id that no row holds.
    /// </summary>
    public EquipTemplate GetEquipById(uint id)
    {
        LoadAllEquip();
        if (!allItems.ContainsKey(id))
        {
            Debug.LogError(configName + " not found! ID: " + id);
            return null;
        }
        return allItems[id];
    }

    public void LoadAllEquip()
    {
        // An empty cache counts as not loaded, so an empty table is queried again on each call.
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
                // Builds the column lookup on the first row only; later rows reuse it.
                InitColumnNameToIndexDict(reader);
                EquipTemplate e = new EquipTemplate();
                e.id = U(reader, "ID");
                e.equipType = U(reader, "装备类型");
                e.propType1 = U(reader, "属性类型");
                e.primiVal1 = U(reader, "基础值");
                e.growthVal = U(reader, "成长值");
                e.maxStarCount = U(reader, "最大星级");
                allItems[e.id] = e;
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            // A value that uint.Parse rejects, such as "-1" or empty text, ends the load here; the
            // rows read before it stay cached.
            Debug.LogError(configName + " load failed! Exception: " + e);
        }
    }

    private uint U(SqliteDataReader reader, string column)
    {
        return uint.Parse(reader.GetString(columnNameToIndexDict[column]));
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            foreach (string column in COLUMNS)
            {
                columnNameToIndexDict.Add(column, reader.GetOrdinal(Utility.Base64Encode(column)));
            }
        }
    }
}
