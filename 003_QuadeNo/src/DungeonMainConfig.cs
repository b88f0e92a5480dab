/*
 * Reads the dungeon map table from the SQLite database the first time a getter needs it. Each row
 * is cached as a DungeonMainTemplate keyed by id, next to an ascending id list. Every public
 * getter calls LoadAll first, so callers need no setup order. S and U read a column as text or as
 * a parsed unsigned number, and Pairs turns the two reward columns into item and count pairs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;
using data;

/// <summary>
/// The dungeon maps (chapters), read whole from the database on first use. The star gifts are
/// JSON arrays of [item id, count].
/// </summary>
public class DungeonMainConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Logical column names; InitColumnNameToIndexDict looks each one up in the table in its
    /// Utility.Base64Encode form, so a name added here must exist in that form in the table.
    /// </summary>
    private static readonly string[] COLUMNS = { "ID", "名称", "战斗背景ID", "背景图", "按钮位置", "开放等级", "最小等级", "最大等级",
        "名称图集", "名称图片", "普通奖励", "困难奖励" };
    private Dictionary<uint, DungeonMainTemplate> allItems = new Dictionary<uint, DungeonMainTemplate>();
    private List<uint> allIds = new List<uint>();

    public DungeonMainConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public DungeonMainTemplate GetDungeonMainById(uint id)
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
    /// Every map id, in ascending order.
    /// </summary>
    public List<uint> GetAllDungeonId()
    {
        LoadAll();
        // This is the cached list itself, so a caller that changes it changes what later calls
        // return.
        return allIds;
    }

    /// <summary>
    /// An empty dictionary counts as not loaded, so a table with no rows, or whose first row fails,
    /// is queried again on the next call.
    /// </summary>
    private void LoadAll()
    {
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
        try
        {
            while (reader.Read())
            {
                // Runs on every row but builds the name-to-index lookup only once, from the first
                // row's reader.
                InitColumnNameToIndexDict(reader);
                DungeonMainTemplate t = new DungeonMainTemplate();
                t.id = U(reader, "ID");
                t.dungeonNameStringId = S(reader, "名称");
                t.fightBGID = U(reader, "战斗背景ID");
                t.bgSpriteName = S(reader, "背景图");
                t.btnIndex = U(reader, "按钮位置");
                t.openLevel = U(reader, "开放等级");
                t.minLevel = U(reader, "最小等级");
                t.maxLevel = U(reader, "最大等级");
                t.nameAtlasPath = S(reader, "名称图集");
                t.nameSpriteName = S(reader, "名称图片");
                t.normalGifts = Pairs(S(reader, "普通奖励"));
                t.hardGifts = Pairs(S(reader, "困难奖励"));
                // A repeated id keeps the later row.
                allItems[t.id] = t;
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            // Rows read before a failing one, for instance one with non-numeric text in a number
            // column, stay in the cache and in the id list.
            Debug.LogError(configName + " load failed! Exception: " + e);
        }
        allIds = new List<uint>(allItems.Keys);
        allIds.Sort();
    }

    private static List<PBUIntPair> Pairs(string json)
    {
        List<PBUIntPair> pairs = new List<PBUIntPair>();
        // For "[[1001,2],[1002,1]]" this yields the pairs (1001, 2) and (1002, 1); each entry's
        // first two elements are read as text and parsed.
        foreach (ArrayList one in (ArrayList)MiniJSON.jsonDecode(json))
        {
            PBUIntPair pair = new PBUIntPair();
            pair.first = uint.Parse(one[0].ToString());
            pair.second = uint.Parse(one[1].ToString());
            pairs.Add(pair);
        }
        return pairs;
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
