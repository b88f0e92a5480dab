using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The story talk of the stages, read whole from the database on first use: for each stage the lines said before (开始 1) and after (开始 0) its first fight, in 序号 order. 文本 is a language text id.
/// </summary>
public class StoryTalkConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "副本ID", "开始", "序号", "主角", "图集", "图片", "文本" };
    private bool loaded = false;
    private List<StoryTalkTemplate> allItems = new List<StoryTalkTemplate>();

    public StoryTalkConfig(string name) : base(name) { tableIndex = ""; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// The lines of the stage said before (isBegin) or after its fight, in order; empty when none.
    /// </summary>
    public List<StoryTalkTemplate> GetStroyTalkById(uint dungeonId, bool isBegin)
    {
        LoadAll();
        List<StoryTalkTemplate> talks = new List<StoryTalkTemplate>();
        foreach (StoryTalkTemplate one in allItems)
        {
            if (one.dungeonId == dungeonId && one.isBegin == isBegin)
            {
                talks.Add(one);
            }
        }
        talks.Sort((a, b) => a.index.CompareTo(b.index));
        return talks;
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
                StoryTalkTemplate t = new StoryTalkTemplate();
                t.dungeonId = U(reader, "副本ID");
                t.isBegin = U(reader, "开始") != 0;
                t.index = U(reader, "序号");
                t.isHero = U(reader, "主角") != 0;
                t.atlasPath = S(reader, "图集");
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
