/*
 * Reads the help table once and groups its rows into topics. The first row of a type makes the
 * topic with its title, and every row of that type, the first included, adds a paragraph to it.
 * Title and text ids are turned into text through LanguageManager while loading, so the texts stay
 * in the language that was set when the table was first read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// Help topics, read whole from the database on first use: one row a paragraph, grouped by topic type in row order. Titles and texts are language text ids.
/// </summary>
public class HelpConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "类型", "标题", "段落标题", "内容" };
    private bool loaded = false;
    /// <summary>
    /// Topics in the order their type first appeared; GetAllHelpConfig returns this list itself, so
    /// every caller shares it.
    /// </summary>
    private List<HelpTemplate> allItems = new List<HelpTemplate>();
    /// <summary>
    /// The same topics keyed by type, used to find the topic that a later row belongs to.
    /// </summary>
    private Dictionary<uint, HelpTemplate> topics = new Dictionary<uint, HelpTemplate>();

    public HelpConfig(string name) : base(name) { tableIndex = ""; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public List<HelpTemplate> GetAllHelpConfig()
    {
        // Gives an empty list when the table is missing or empty.
        LoadAll();
        return allItems;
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
        // Marked as loaded before reading, so after a failed row the table is not read again; only
        // a missing table is tried again.
        loaded = true;
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                HelpInfo t = new HelpInfo();
                uint type = U(reader, "类型");
                // Only the first row of a type sets the topic title; the title column of later
                // rows of that type is not read. Example: rows of types 1, 1 and 2 make two
                // topics, the first with two paragraphs.
                if (!topics.ContainsKey(type))
                {
                    HelpTemplate topic = new HelpTemplate();
                    topic.type = type;
                    topic.title = LanguageManager.Instance.GetTextById(S(reader, "标题"));
                    topics[type] = topic;
                    allItems.Add(topic);
                }
                // Each row, the first of its type included, adds one paragraph to its topic.
                t.title = LanguageManager.Instance.GetTextById(S(reader, "段落标题"));
                t.contentStr = LanguageManager.Instance.GetTextById(S(reader, "内容"));
                topics[type].contentList.Add(t);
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
