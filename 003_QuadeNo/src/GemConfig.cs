/*
 * Reads the gem table into a dictionary keyed by gem id the first time a gem is asked for, and
 * answers every later lookup from that dictionary. LoadAll maps each column name in COLUMNS to its
 * position in the reader on the first row, and U parses each value of a row as an unsigned number
 * into the matching GemBase field.
 */
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The gem table, read whole from the database on first use.
/// </summary>
public class GemConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Every listed name must be found in the table: InitColumnNameToIndexDict looks each one up in
    /// the reader in its Utility.Base64Encode form, and U reads columns only through the map this
    /// builds.
    /// </summary>
    private static readonly string[] COLUMNS = { "ID", "等级", "属性类型", "属性值", "升级宝石ID", "升级数量", "升级价格" };
    /// <summary>
    /// Keyed by gem id, so a repeated id in the table keeps the last row read.
    /// </summary>
    private Dictionary<uint, GemBase> allItems = new Dictionary<uint, GemBase>();

    public GemConfig(string name) : base(name) { tableIndex = "ID"; }

    /// <summary>
    /// Gem data comes from the database in LoadAll, so the text handed in here is ignored and
    /// loading is reported as done.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Loads the table first if needed; an id absent from it is logged and gives null.
    /// </summary>
    public GemBase GetGemById(uint id)
    {
        LoadAll();
        if (!allItems.ContainsKey(id))
        {
            Debug.LogError(configName + " not found! ID: " + id);
            return null;
        }
        return allItems[id];
    }

    private void LoadAll()
    {
        // A filled dictionary stands for a finished read; a missing or empty table, or a failure
        // on the first row, leaves it empty, so the table is queried again on the next call.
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
        // A value that is not an unsigned number makes uint.Parse throw; the rows stored before it
        // stay in the dictionary and the rest of the table is not read.
        try
        {
            while (reader.Read())
            {
                // Called for every row but builds the column map only once, because it does
                // nothing when the map already exists.
                InitColumnNameToIndexDict(reader);
                GemBase g = new GemBase();
                g.Id = U(reader, "ID");
                g.level = U(reader, "等级");
                g.propType = U(reader, "属性类型");
                g.propValue = U(reader, "属性值");
                g.afterGemId = U(reader, "升级宝石ID");
                g.needNum = U(reader, "升级数量");
                g.price = U(reader, "升级价格");
                allItems[g.Id] = g;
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
