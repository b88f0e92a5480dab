/*
 * Loads every row of the table named by configName into OpenPanelTemplate objects keyed by ID the
 * first time GetOpenPanelTempalteById runs, then answers later lookups from memory. The column map
 * is built from COLUMNS on the first row, and each field is read through S for text or U for an
 * unsigned number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// How each panel that an NPC or a shortcut opens is shown, read whole from the database on first use.
/// </summary>
public class OpenPanelConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "类型", "路径", "参数" };
    private bool loaded = false;
    private Dictionary<uint, OpenPanelTemplate> allItems = new Dictionary<uint, OpenPanelTemplate>();

    public OpenPanelConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public OpenPanelTemplate GetOpenPanelTempalteById(uint id)
    {
        LoadAll();
        // An unknown id logs an error and returns null, so callers must check before reading type,
        // path or param.
        if (!allItems.ContainsKey(id))
        {
            Debug.LogError(configName + " not found! ID: " + id);
            return null;
        }
        return allItems[id];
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
        // Set before reading, so a load that fails midway keeps the rows read so far and is not
        // retried.
        loaded = true;
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                OpenPanelTemplate t = new OpenPanelTemplate();
                t.id = U(reader, "ID");
                t.type = U(reader, "类型");
                t.path = S(reader, "路径");
                // 参数 is parsed as a uint, so a row whose 参数 is empty or not a whole number stops
                // the load at that row through the catch below.
                t.param = U(reader, "参数");
                allItems[t.id] = t;
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError(configName + " load failed! Exception: " + e);
        }
    }

    private string S(SqliteDataReader reader, string column)
    {
        return reader.GetString(columnNameToIndexDict[column]);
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
