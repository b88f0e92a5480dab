/*
 * Serves acupoint templates by id from a dictionary that is filled from the database table named
 * after this config the first time any template is asked for. Each row's columns are found by
 * ordinal through a map built from the first row. The name and description columns hold language
 * text ids, which are swapped for their text before the template is stored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The acupoints, read whole from the database on first use. 名称 and 描述 are language text ids.
/// </summary>
public class AcupointConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "名称", "描述", "品质", "属性类型", "初始值", "成长值", "升级经验", "经验成长" };
    private bool loaded = false;
    private Dictionary<uint, AcupointTemplate> allItems = new Dictionary<uint, AcupointTemplate>();

    public AcupointConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public AcupointTemplate GetAcupointByID(uint id)
    {
        // Every lookup goes through LoadAll. After a read has started, LoadAll returns at once.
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
        if (loaded)
        {
            return;
        }
        // When the query gives no reader, loaded stays false, so the next lookup tries again.
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        // This is set before any row is read. If an exception stops the read part way, the rows
        // read so far stay and no later call retries.
        loaded = true;
        try
        {
            while (reader.Read())
            {
                // This is called for every row, but the map is built only on the first.
                InitColumnNameToIndexDict(reader);
                AcupointTemplate t = new AcupointTemplate();
                t.id = U(reader, "ID");
                t.name = LanguageManager.Instance.GetTextById(S(reader, "名称"));
                t.desc = LanguageManager.Instance.GetTextById(S(reader, "描述"));
                t.quality = U(reader, "品质");
                t.effectType = U(reader, "属性类型");
                t.initialEffect = U(reader, "初始值");
                t.effectGrowth = U(reader, "成长值");
                t.upgradeExp = U(reader, "升级经验");
                t.expGrowth = U(reader, "经验成长");
                // A repeated ID replaces the earlier row.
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
        // Every value is stored as text. uint.Parse throws on anything but a non-negative integer,
        // and the catch in LoadAll logs it.
        return uint.Parse(reader.GetString(columnNameToIndexDict[column]));
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            foreach (string column in COLUMNS)
            {
                // The reader's columns are named by the Base64 encoding of these names, so each
                // name is encoded before its ordinal is looked up.
                columnNameToIndexDict.Add(column, reader.GetOrdinal(Utility.Base64Encode(column)));
            }
        }
    }
}
