using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// Greetings shown before a stage, read whole from the database on first use: rows of a map, and rows of map 0 that any map may show.
/// </summary>
public class DungeonRespectConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "地图ID", "图集", "图片", "文本" };
    private bool loaded = false;
    private List<DungeonRespectBase> allItems = new List<DungeonRespectBase>();

    public DungeonRespectConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// One greeting of the map, picked at random; null when the map has none.
    /// </summary>
    public DungeonRespectBase GetDungeonMainRespect(uint dungeonMainId)
    {
        LoadAll();
        return PickOne(dungeonMainId);
    }

    /// <summary>
    /// One of the greetings that any map may show, picked at random; null when there are none.
    /// </summary>
    public DungeonRespectBase GetDungeonRespect()
    {
        LoadAll();
        return PickOne(0);
    }

    private DungeonRespectBase PickOne(uint dungeonMainId)
    {
        List<DungeonRespectBase> found = new List<DungeonRespectBase>();
        foreach (DungeonRespectBase one in allItems)
        {
            if (one.dungeonMainId == dungeonMainId)
            {
                found.Add(one);
            }
        }
        if (found.Count == 0)
        {
            return null;
        }
        return found[Random.Range(0, found.Count)];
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
                DungeonRespectBase t = new DungeonRespectBase();
                t.id = U(reader, "ID");
                t.dungeonMainId = U(reader, "地图ID");
                t.atlas = S(reader, "图集");
                t.spriteName = S(reader, "图片");
                t.text = LanguageManager.Instance.GetTextById(S(reader, "文本"));
                allItems.Add(t);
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
