/*
 * Loads every role portrait row from the config database on the first lookup and keeps it in a
 * dictionary by ID. GetRoleById fetches one row; GetRoleImageId scans all rows to pick the one
 * that fits a job, gender and level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// Role portraits, read whole from the database on first use: each portrait (头像) has rows by the hero level they start at.
/// </summary>
public class RoleConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "头像", "性别", "等级", "图标图集", "图标", "选角图集", "选角图片" };
    private bool loaded = false;
    private Dictionary<uint, RoleBase> allItems = new Dictionary<uint, RoleBase>();

    public RoleConfig(string name) : base(name) { tableIndex = "ID"; }

    /// <summary>
    /// Returns true without reading the text; rows come from the database table named configName.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public RoleBase GetRoleById(uint id)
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
    /// The row of the portrait and gender for the highest start level not above the hero's level; 0 when none.
    /// </summary>
    public uint GetRoleImageId(uint job, uint gender, uint level)
    {
        LoadAll();
        RoleBase found = null;
        foreach (RoleBase one in allItems.Values)
        {
            // Keeps the highest start level that is still at or under the given level. For
            // example, rows for the job and gender at levels 1, 30 and 60 with level 45 give the
            // row at 30; with level 0 nothing matches and 0 is returned. The test is strictly
            // greater-than, so of two rows at the same level, the one enumerated first is kept.
            if (one.m_Job == job && one.m_Gender == gender && one.level <= level && (found == null || one.level > found.level))
            {
                found = one;
            }
        }
        return found == null ? 0 : found.id;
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
                // The column map is built once, from the first row's reader.
                InitColumnNameToIndexDict(reader);
                RoleBase t = new RoleBase();
                t.id = U(reader, "ID");
                t.m_Job = U(reader, "头像");
                t.m_Gender = U(reader, "性别");
                t.level = U(reader, "等级");
                t.iconAtlasPath = S(reader, "图标图集");
                t.iconSpriteName = S(reader, "图标");
                t.chooseRoleAtlasPath = S(reader, "选角图集");
                t.chooseRoleSpriteName = S(reader, "选角图片");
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
        // uint.Parse throws on an empty or non-numeric cell; the catch in LoadAll logs it and the
        // remaining rows are not read.
        return uint.Parse(reader.GetString(columnNameToIndexDict[column]));
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            foreach (string column in COLUMNS)
            {
                // Columns are looked up by the Base64 form of each header name, so the map's keys
                // stay the plain names that S and U use.
                columnNameToIndexDict.Add(column, reader.GetOrdinal(Utility.Base64Encode(column)));
            }
        }
    }
}
