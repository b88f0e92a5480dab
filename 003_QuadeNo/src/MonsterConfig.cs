/*
 * Loads every monster formation from the table named by configName, in one query the first time a
 * formation is asked for, and then serves them by id from a dictionary. Column positions are
 * looked up once, by each column name's Base64 form, and kept in columnNameToIndexDict. Each row's
 * JSON array becomes fighter cards keyed by position, and the card at the leader position is also
 * kept as leaderInfo. LoadConfigFromText returns true without reading anything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// Monster formations, read whole from the database on first use. 侠客 is a JSON array of [position, warrior item id, level]; 主将位置 names the leader's position.
/// </summary>
public class MonsterConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "主将位置", "侠客" };
    private bool loaded = false;
    private Dictionary<uint, MonsterBase> allItems = new Dictionary<uint, MonsterBase>();

    public MonsterConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public MonsterBase GetMonsterById(uint id)
    {
        // An unknown id is logged and null is returned, so callers must check the result.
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
        // loaded stays false here, so the next lookup runs the query again.
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        // loaded is set before rows are parsed. A row that throws ends the load, the rows already
        // stored are kept, and the load is not tried again.
        loaded = true;
        try
        {
            while (reader.Read())
            {
                // Called for each row, but it only fills the dictionary while it is still null, so
                // only the first row does the work.
                InitColumnNameToIndexDict(reader);
                MonsterBase t = new MonsterBase();
                t.id = U(reader, "ID");
                t.leaderPos = U(reader, "主将位置");
                foreach (ArrayList one in (ArrayList)MiniJSON.jsonDecode(S(reader, "侠客")))
                {
                    MonsterFighterCard card = new MonsterFighterCard();
                    // Each entry holds position, warrior item id and level, in that order.
                    // MiniJSON gives the numbers back as objects, so each is parsed through
                    // ToString. For example, [[1,3001,10],[2,3002,12]] with leader position 2
                    // gives cards at 1 and 2, and the card at 2 becomes leaderInfo.
                    card.warriorItemId = uint.Parse(one[1].ToString());
                    card.level = uint.Parse(one[2].ToString());
                    // When a position appears twice, the later entry replaces the earlier one.
                    t._fighterCards[uint.Parse(one[0].ToString())] = card;
                }
                // A leader position with no card throws KeyNotFoundException, which the catch
                // below logs, ending the load.
                t.leaderInfo = t._fighterCards[t.leaderPos];
                // When two rows share an ID, the later row wins.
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
