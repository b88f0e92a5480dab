using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// Quick-buy prices, read whole from the database on first use: each row gives the price of a kind from a number of buys made today on.
/// </summary>
public class FastBuyConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "类型", "次数", "消耗ID", "值" };
    private bool loaded = false;
    private List<FastBuyBase> allItems = new List<FastBuyBase>();

    public FastBuyConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// The row of the kind with the highest count not above the buys made so far; null when none.
    /// </summary>
    public FastBuyBase GetFastBuyBaseById(uint type, int times)
    {
        LoadAll();
        FastBuyBase found = null;
        foreach (FastBuyBase one in allItems)
        {
            if (one.type == type && one.times <= times && (found == null || one.times > found.times))
            {
                found = one;
            }
        }
        return found;
    }

    private void LoadAll()
    {
        if (loaded)
        {
            return;
        }
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        loaded = true;
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                FastBuyBase t = new FastBuyBase();
                t.type = U(reader, "类型");
                t.times = U(reader, "次数");
                t.consumptionId = U(reader, "消耗ID");
                t.val = U(reader, "值");
                allItems.Add(t);
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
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
