/*
 * Keeps NewPlayTemplate rows keyed by the 等级 column, loaded by LoadAll on the first lookup and
 * reused afterwards; LoadConfigFromText ignores its text. Each row holds only that level, so a
 * lookup answers whether some new play opens at exactly the given level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The hero levels at which a new way to play opens, read whole from the database on first use.
/// </summary>
public class NewPlayConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "等级" };
    private bool loaded = false;
    private Dictionary<uint, NewPlayTemplate> allItems = new Dictionary<uint, NewPlayTemplate>();

    public NewPlayConfig(string name) : base(name) { tableIndex = "等级"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// The new play opening at exactly this level; null when none does.
    /// </summary>
    public NewPlayTemplate GetNewPlayTemplateByLevel(uint level)
    {
        LoadAll();
        NewPlayTemplate newPlay = null;
        // TryGetValue leaves newPlay null when no row has this level, so level 7 with rows only
        // for 5 and 10 returns null.
        allItems.TryGetValue(level, out newPlay);
        return newPlay;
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
        // Marked loaded before reading; a null reader leaves it false, so the next lookup tries
        // the query again.
        loaded = true;
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                NewPlayTemplate t = new NewPlayTemplate();
                t.level = U(reader, "等级");
                allItems[t.level] = t;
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
                // Each column is located by the ordinal of its name after Utility.Base64Encode,
                // computed once per config object.
                columnNameToIndexDict.Add(column, reader.GetOrdinal(Utility.Base64Encode(column)));
            }
        }
    }
}
