/*
 * Loads every fate shared by several warriors from the table named by configName, the first time
 * any lookup runs. It serves fates by id, and it also does a reverse search that finds every fate
 * naming a given warrior template. Column positions come from each name's Base64 form, looked up
 * once. Each row's JSON array becomes the fate's warrior list, and its name column is turned into
 * text through LanguageManager while loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// Fates shared by several warriors, read whole from the database on first use. 侠客 is a JSON array of warrior template ids.
/// </summary>
public class MultiWarriorKarmaConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "侠客", "效果属性类型", "效果属性值", "缘分名称" };
    private bool loaded = false;
    private Dictionary<uint, MultiWarriorKarmaTemplate> allItems = new Dictionary<uint, MultiWarriorKarmaTemplate>();

    public MultiWarriorKarmaConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// The ids of the shared fates that name the warrior template; empty when none.
    /// </summary>
    public List<uint> GetMultiWarriorKarmaIdByWarriorTemplateId(uint id)
    {
        // Every call scans all fates, with no index by warrior.
        LoadAll();
        List<uint> ids = new List<uint>();
        foreach (MultiWarriorKarmaTemplate one in allItems.Values)
        {
            // Each fate is checked once, so a fate listing the warrior twice still adds its id
            // only once.
            if (one.warriors.Contains(id))
            {
                ids.Add(one.id);
            }
        }
        // Sorting fixes the result order no matter how the dictionary enumerates. For example, a
        // warrior named in fates 12 and 3 gives [3, 12].
        ids.Sort();
        return ids;
    }

    public MultiWarriorKarmaTemplate GetMultiWarriorKarmaById(uint id)
    {
        LoadAll();
        // An unknown id is logged and null is returned.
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
        // A missing reader leaves loaded false, so the next call queries again.
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        // Set before parsing. A failing row ends the load, keeps the fates already stored, and the
        // load is not retried.
        loaded = true;
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                MultiWarriorKarmaTemplate t = new MultiWarriorKarmaTemplate();
                t.id = U(reader, "ID");
                foreach (object one in (ArrayList)MiniJSON.jsonDecode(S(reader, "侠客")))
                {
                    // Each array element is parsed through ToString, because MiniJSON returns
                    // numbers as objects.
                    t.warriors.Add(uint.Parse(one.ToString()));
                }
                // Holds an EWarriorIntProps value, as the template's own field comment says. It is
                // stored here without any check.
                t.effectType = U(reader, "效果属性类型");
                t.effectValue = U(reader, "效果属性值");
                // The column holds a text id. The text found for it is stored, so it is not looked
                // up again afterwards.
                t.karmaName = LanguageManager.Instance.GetTextById(S(reader, "缘分名称"));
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
        // The column positions are kept after the first row, so later rows and later loads reuse
        // them.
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
