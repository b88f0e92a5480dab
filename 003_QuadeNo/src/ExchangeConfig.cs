/*
 * Loads the exchange chain table from the SQLite database on first need. Rows are cached by id,
 * and their ids are kept sorted ascending, which is the chain's order. Every public getter calls
 * LoadAll first. GetNextExchangeTemplateById and GetMaxExchangeId rely on the sorted list.
 * GetAllItemsCanExchange joins each step with its consumption record to gather the items it needs.
 */
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The black marketeer's exchange chain, read whole from the database on first use; ids follow the chain.
/// </summary>
public class ExchangeConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "副本ID", "消耗ID", "掉落ID" };
    private Dictionary<uint, ExchangeTemplate> allItems = new Dictionary<uint, ExchangeTemplate>();
    private List<uint> allIds = new List<uint>();

    public ExchangeConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Every item that some step of the chain takes in exchange.
    /// </summary>
    public List<uint> GetAllItemsCanExchange()
    {
        // Walks the steps in chain order and keeps each needed item once, in order of first
        // appearance. If step 1 needs items 5 and 7 and step 2 needs 7 and 9, the result is 5, 7,
        // 9. A step whose consumption id has no record adds nothing.
        LoadAll();
        List<uint> items = new List<uint>();
        foreach (uint id in allIds)
        {
            ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(allItems[id].composeId);
            if (null == consumption)
            {
                continue;
            }
            foreach (uint itemId in consumption.needItems.Keys)
            {
                if (!items.Contains(itemId))
                {
                    items.Add(itemId);
                }
            }
        }
        return items;
    }

    public uint GetMaxExchangeId()
    {
        LoadAll();
        // The last id of the ascending list is the largest; the result is 0 when the table is
        // empty.
        return allIds.Count == 0 ? 0 : allIds[allIds.Count - 1];
    }

    public List<uint> GetAllExchangeIds()
    {
        LoadAll();
        // This is the cached list itself, so changes a caller makes show up in later calls.
        return allIds;
    }

    public ExchangeTemplate GetExchangeTemplateById(uint id)
    {
        LoadAll();
        if (!allItems.ContainsKey(id))
        {
            Debug.LogError(configName + " not found! ID: " + id);
            return null;
        }
        return allItems[id];
    }

    /// <summary>
    /// The step after the given id in the chain; null after the last.
    /// </summary>
    public ExchangeTemplate GetNextExchangeTemplateById(uint id)
    {
        LoadAll();
        // Returns the first id above the given one, so the given id need not exist: with ids 1, 2
        // and 5, both 2 and 3 lead to step 5.
        foreach (uint one in allIds)
        {
            if (one > id)
            {
                return allItems[one];
            }
        }
        return null;
    }

    private void LoadAll()
    {
        // An empty cache counts as not loaded, so an empty table is queried again each time.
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
                ExchangeTemplate t = new ExchangeTemplate();
                t.id = U(reader, "ID");
                t.dungeonId = U(reader, "副本ID");
                t.composeId = U(reader, "消耗ID");
                t.lootId = U(reader, "掉落ID");
                allItems[t.id] = t;
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError(configName + " load failed! Exception: " + e);
        }
        // Built even after a failed read, from the rows read before it, so the list matches the
        // keys of the cached rows.
        allIds = new List<uint>(allItems.Keys);
        allIds.Sort();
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
