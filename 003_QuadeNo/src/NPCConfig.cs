/*
 * Builds an in-memory table of NPCTemplate rows keyed by ID. LoadAll fills the table the first
 * time either public getter runs, and the table is kept for the object's life; LoadConfigFromText
 * leaves it untouched. LoadAll maps each name in COLUMNS to a reader ordinal once, then reads
 * every row through S for text and U for unsigned numbers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The town NPCs, read whole from the database on first use. 坐标 is a JSON [x, y]; 声音 a JSON array of sound names.
/// </summary>
public class NPCConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "类型", "名称", "形象资源", "战斗形象ID", "图标", "坐标", "翻转", "打开界面ID", "开放等级", "开放副本ID", "提示", "声音" };
    /// <summary>
    /// Set only after the query returns a reader, so a missing table is queried again on the next
    /// call.
    /// </summary>
    private bool loaded = false;
    private Dictionary<uint, NPCTemplate> allItems = new Dictionary<uint, NPCTemplate>();

    public NPCConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Every NPC id, in ascending order.
    /// </summary>
    public List<uint> GetNPCs()
    {
        LoadAll();
        List<uint> ids = new List<uint>(allItems.Keys);
        // The list is a sorted copy of the keys, so callers may change it without touching the
        // table.
        ids.Sort();
        return ids;
    }

    public NPCTemplate GetNPCById(uint id)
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
        // Set before the rows are read. If a row throws, the exception is logged, rows read before
        // it stay in allItems, and later calls do not query again.
        loaded = true;
        try
        {
            while (reader.Read())
            {
                // Runs for each row but fills the column map only while it is still null, so the
                // lookup happens on the first row.
                InitColumnNameToIndexDict(reader);
                NPCTemplate t = new NPCTemplate();
                t.id = U(reader, "ID");
                t.npcType = U(reader, "类型");
                t.showName = LanguageManager.Instance.GetTextById(S(reader, "名称"));
                t.showResourceName = S(reader, "形象资源");
                t.npcImage = U(reader, "战斗形象ID");
                t.iconSpriteName = S(reader, "图标");
                ArrayList pos = (ArrayList)MiniJSON.jsonDecode(S(reader, "坐标"));
                // Parsed with the invariant culture so a value such as 1.5 reads the same on
                // devices whose locale writes decimals with a comma.
                t.mapPos = new Vector2(float.Parse(pos[0].ToString(), System.Globalization.CultureInfo.InvariantCulture), float.Parse(pos[1].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                // Any non-zero value flips the NPC, so 1 and 2 both give true.
                t.flip = U(reader, "翻转") != 0;
                t.openPanelId = U(reader, "打开界面ID");
                t.unlockLevel = U(reader, "开放等级");
                t.unlockDungeonId = U(reader, "开放副本ID");
                t.tipText = LanguageManager.Instance.GetTextById(S(reader, "提示"));
                foreach (object sound in (ArrayList)MiniJSON.jsonDecode(S(reader, "声音")))
                {
                    t.soundResourceNameList.Add(sound.ToString());
                }
                // A repeated ID overwrites the earlier row.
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
        // uint.Parse throws on empty, negative or non-numeric text; inside LoadAll that ends the
        // load through the catch.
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
