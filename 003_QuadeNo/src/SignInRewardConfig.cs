/*
 * Reads the whole sign-in reward table from the config database on the first
 * GetSignInRewardTemplateByIndex call and keeps it in a dictionary keyed by the 序号 column. Later
 * calls only look up the dictionary; an index without a row is logged and returns null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The online rewards that follow the anecdotes read, read whole from the database on first use.
/// </summary>
public class SignInRewardConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "序号", "冷却", "铜钱" };
    private bool loaded = false;
    private Dictionary<uint, SignInRewardTemplate> allItems = new Dictionary<uint, SignInRewardTemplate>();

    public SignInRewardConfig(string name) : base(name) { tableIndex = "序号"; }

    /// <summary>
    /// The text is not read; rows come from the database table named configName.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public SignInRewardTemplate GetSignInRewardTemplateByIndex(uint id)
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
                // The column map is filled from the first row only and reused for every later row.
                InitColumnNameToIndexDict(reader);
                SignInRewardTemplate t = new SignInRewardTemplate();
                t.index = U(reader, "序号");
                t.m_CD = U(reader, "冷却");
                t.m_Coin = U(reader, "铜钱");
                // A repeated index overwrites the earlier row.
                allItems[t.index] = t;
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
        // An empty or non-numeric cell makes uint.Parse throw; the catch in LoadAll logs it and
        // the rows after it are skipped.
        return uint.Parse(reader.GetString(columnNameToIndexDict[column]));
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            foreach (string column in COLUMNS)
            {
                // GetOrdinal is asked for the Base64 form of each header name, while the map keeps
                // the plain name as its key.
                columnNameToIndexDict.Add(column, reader.GetOrdinal(Utility.Base64Encode(column)));
            }
        }
    }
}
