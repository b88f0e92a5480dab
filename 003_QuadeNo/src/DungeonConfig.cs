/*
 * Holds dungeon records that are read from the SQLite table only when first asked for, plus a
 * lookup map built beside them. The map groups dungeon ids by dungeonMainId and by a type taken
 * from the id range, and it is built by a single query the first time it is needed. Single
 * dungeons are loaded by id on demand. While a dungeon loads, a lootList of up to three item ids
 * is filled from its loot table when its first entry is 0. Items are ranked by a type order read
 * from a constant string, then by quality, then by id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;

public class DungeonBase
{
    public uint id;
    public uint limitLv;
    public uint monsterType;
    public uint monsterId;
    public uint dungeonMainId;
    public string spriteName;
    public string title;
    public string name;
    public string desc;
    public uint lootId;
    public uint initKillNum;
    public uint dailyLoot;
    public List<uint> lootList = new List<uint>();
    public uint firstFightResult;
    public uint startTalkId;
    public uint winTalkId;
    public uint loseTalkId;
    public string firstFightProcedureResourceName = string.Empty;
    public List<string> barrageStrings = new List<string>();
    public uint fightStar;
};

public class DungeonConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Id range bounds. Ids below 1000000 are type 1, ids from 1000000 up to 2000000 are type 2,
    /// and 2000000 and up are type 3. Both the map builder and GetDungeonMainIdByDungeonId use this
    /// split.
    /// </summary>
    public const uint ESSENCE_DUNGEON_REFRENCE = 1000000;
    public const uint HERO_DUNGEON_REFRENCE = 2000000;

    private Dictionary<uint, DungeonBase> allItems = new Dictionary<uint, DungeonBase>();

    /// <summary>
    /// dungeonMainId, then type, then the dungeon ids in row order.
    /// </summary>
    private Dictionary<uint, Dictionary<uint, List<uint>>> allMonsters_Type_Map = new Dictionary<uint, Dictionary<uint, List<uint>>>();
    /// <summary>
    /// Lowest dungeonMainId seen among type 2 and type 3 ids respectively. Both stay uint.MaxValue
    /// until InsertAllDungeonIdByType has run and found such ids.
    /// </summary>
    public uint minHardDungeonMainId = uint.MaxValue;
    public uint minHeroDungeonMainId = uint.MaxValue;

    /// <summary>
    /// Item types in ranking order from the constant string; a later index ranks higher.
    /// </summary>
    private List<uint> sortedItemTypes = new List<uint>();

    public DungeonConfig(string name)
        : base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return false;
    }

    /// <summary>
    /// 获取地图下的副本列表
    /// </summary>
    /// <param name="dungeonMainid">地图Id</param>
    /// <param name="type">副本类型</param>
    public List<uint> GetAllMonsterByDungeonMainId(uint dungeonMainid, uint type)
    {
        // The map is built on first use. The list returned below is the one stored in the map, so
        // a caller that changes it changes the map.
        if (allMonsters_Type_Map.Count == 0)
        {
            InsertAllDungeonIdByType();
        }
        if (!allMonsters_Type_Map.ContainsKey(dungeonMainid) || !allMonsters_Type_Map[dungeonMainid].ContainsKey(type))
        {
            return null;
        }

        return allMonsters_Type_Map[dungeonMainid][type];
    }

    /// <summary>
    /// Picks the type from the id range, then scans every map for that type's list containing the
    /// id. Example: 1500000 is type 2, so only type 2 lists are searched. Returns 0 when the id is
    /// not found or the map could not be built.
    /// </summary>
    public uint GetDungeonMainIdByDungeonId(uint dungeonId)
    {
        if (allMonsters_Type_Map.Count == 0)
        {
            InsertAllDungeonIdByType();
        }
        if (allMonsters_Type_Map.Count == 0)
        {
            return 0;
        }
        uint type = 0;
        if (dungeonId < ESSENCE_DUNGEON_REFRENCE)
        {
            type = 1;
        }
        else if (dungeonId < HERO_DUNGEON_REFRENCE)
        {
            type = 2;
        }
        else
        {
            type = 3;
        }
        foreach (uint map in allMonsters_Type_Map.Keys)
        {
            if (!allMonsters_Type_Map[map].ContainsKey(type))
            {
                continue;
            }
            if (allMonsters_Type_Map[map][type].Contains(dungeonId))
            {
                return map;
            }
        }
        return 0;
    }

    /// <summary>
    /// Reads only rows whose Base64Encode("类型") column equals 1, and looks up column ordinals on
    /// every row instead of using columnNameToIndexDict. Callers rebuild only while the map is
    /// empty, so a query with no rows leads to a new query on every call. An exception is only
    /// logged, so the rows read before it stay in the map.
    /// </summary>
    private void InsertAllDungeonIdByType()
    {
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("类型"), 1));
        if (reader == null)
        {
            return;
        }

        if (!reader.HasRows)
        {
            return;
        }

        try
        {
            while (reader.Read())
            {
                uint nowDungeonMainId = uint.Parse(reader.GetString(reader.GetOrdinal(Utility.Base64Encode("dungeonMainId"))));
                uint nowDungeonId = uint.Parse(reader.GetString(reader.GetOrdinal(Utility.Base64Encode("ID"))));
                uint nowType = 0;
                // Uses the same split as GetDungeonMainIdByDungeonId, tested from the top. Type 3
                // ids update minHeroDungeonMainId and type 2 ids update minHardDungeonMainId.
                if (nowDungeonId >= HERO_DUNGEON_REFRENCE)
                {
                    nowType = 3;

                    if (nowDungeonMainId < minHeroDungeonMainId)
                    {
                        minHeroDungeonMainId = nowDungeonMainId;
                    }
                }
                else if (nowDungeonId >= ESSENCE_DUNGEON_REFRENCE)
                {
                    nowType = 2;

                    if (nowDungeonMainId < minHardDungeonMainId)
                    {
                        minHardDungeonMainId = nowDungeonMainId;
                    }
                }
                else
                {
                    nowType = 1;
                }

                if (!allMonsters_Type_Map.ContainsKey(nowDungeonMainId))
                {
                    allMonsters_Type_Map[nowDungeonMainId] = new Dictionary<uint, List<uint>>();
                }

                if (!allMonsters_Type_Map[nowDungeonMainId].ContainsKey(nowType))
                {
                    allMonsters_Type_Map[nowDungeonMainId][nowType] = new List<uint>();
                }

                allMonsters_Type_Map[nowDungeonMainId][nowType].Add(nowDungeonId);
            }

            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// An id of 0 gives null. The sorted type list is prepared first because InsertWithDBData uses
    /// it to filter loot items. Once a reader has rows, it is closed in the finally block whether
    /// parsing succeeds or fails.
    /// </summary>
    public DungeonBase GetDungeonById(uint id)
    {
        if (id == 0)
        {
            return null;
        }
        PrepareSortedItemType();
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
            if (reader == null)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID" + id);
                return null;
            }

            if (!reader.HasRows)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID" + id);
                return null;
            }

            try
            {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    InsertWithDBData(reader);
                }
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID. Exception: " + e.ToString());
                return null;
            }
            finally
            {
                reader.Close();
            }
        }
        return allItems[id];
    }

    /// <summary>
    /// Runs only while the list is empty. A missing or non-array string logs and leaves the list
    /// empty, so the next call tries again.
    /// </summary>
    private void PrepareSortedItemType()
    {
        if (sortedItemTypes.Count == 0)
        {
            string rstr = ConfigInstance.Instance().GetConstantStringById(34u);
            if (string.IsNullOrEmpty(rstr))
            {
                UnityEngine.Debug.LogError("Cant find Sorted Item Type List!");
                return;
            }
            ArrayList list = MiniJSON.jsonDecode(rstr) as ArrayList;
            if (list == null)
            {
                UnityEngine.Debug.LogError("Sorted Item Type Error.");
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                sortedItemTypes.Add(uint.Parse(list[i].ToString()));
            }
        }
    }

    private bool CheckIsBetterType(uint type1, uint type2)
    {
        PrepareSortedItemType();
        // IndexOf gives -1 for a type that is not listed, so such types rank below every listed
        // one. Example: with the list [3,5], type 5 beats type 3, and type 3 beats type 9.
        return sortedItemTypes.IndexOf(type1) > sortedItemTypes.IndexOf(type2);
    }

    /// <summary>
    /// Comparison for List.Sort, positive when item1 ranks higher. A missing item1 gives -1 and a
    /// missing item2 gives -2, and both place item1 first.
    /// </summary>
    private int SortItemByTypeAndQuality(uint item1, uint item2)
    {
        ItemBase itemIns1 = ConfigInstance.Instance().GetItem(item1);
        if (itemIns1 == null)
        {
            return -1;
        }

        ItemBase itemIns2 = ConfigInstance.Instance().GetItem(item2);
        if (itemIns2 == null)
        {
            return -2;
        }

        if (itemIns1.ItemType != itemIns2.ItemType)
        {
            return CheckIsBetterType(itemIns1.ItemType, itemIns2.ItemType)? 1 : -1;
        }

        if (itemIns1.Quality != itemIns2.Quality)
        {
            return itemIns1.Quality > itemIns2.Quality ? 1 : -1;
        }

        // Equal type and quality fall back to id order. The uint difference is taken as ulong and
        // truncated to int, so ids 5 and 7 give -2.
        return (int)((ulong)item1 - item2);
    }

    /// <summary>
    /// Returns at once if the id is already cached. "可能掉落" is a JSON array of item ids, and at most
    /// its first three are kept; a null or shorter array gives fewer.
    /// </summary>
    private void InsertWithDBData(SqliteDataReader reader)
    {
        DungeonBase newDungeon = new DungeonBase();
        newDungeon.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
        if (allItems.ContainsKey(newDungeon.id))
        {
            return;
        }

        newDungeon.spriteName = reader.GetString(columnNameToIndexDict["SpriteName"]);
        newDungeon.limitLv = uint.Parse(reader.GetString(columnNameToIndexDict["等级限制"]));
        newDungeon.monsterType = uint.Parse(reader.GetString(columnNameToIndexDict["关卡类型"]));
        newDungeon.monsterId = uint.Parse(reader.GetString(columnNameToIndexDict["对象ID"]));
        newDungeon.dungeonMainId = uint.Parse(reader.GetString(columnNameToIndexDict["dungeonMainId"]));
        newDungeon.title = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["情节标题"]));
        newDungeon.name = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["情节名称"]));
        newDungeon.desc = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["情节详述"]));
        newDungeon.lootId = uint.Parse(reader.GetString(columnNameToIndexDict["掉落ID"]));
        newDungeon.dailyLoot = uint.Parse(reader.GetString(columnNameToIndexDict["每日掉落"]));
        string nowStr = reader.GetString(columnNameToIndexDict["可能掉落"]);
        newDungeon.fightStar = uint.Parse(reader.GetString(columnNameToIndexDict["录像星级"]));
        ArrayList itemIdArray = MiniJSON.jsonDecode(nowStr) as ArrayList;
        for (int i = 0; i < 3; ++i)
        {
            if (itemIdArray != null && i < itemIdArray.Count)
            {
                newDungeon.lootList.Add(uint.Parse(itemIdArray[i].ToString()));
            }
        }
        // Calc first three item id
        if (newDungeon.lootList.Count > 0 && newDungeon.lootList[0] == 0)
        {
            // Reached only when the first stored id is 0. The loot's items, plus dailyLoot when it
            // is nonzero, are sorted and the top three sorted positions are tried.
            LootBase lootBase = ConfigInstance.Instance().GetLoot(newDungeon.lootId);
            if (lootBase != null)
            {
                List<uint> allLootItemIds = lootBase.AllItemIDs;
                if (newDungeon.dailyLoot != 0)
                {
                    allLootItemIds.Add(newDungeon.dailyLoot);
                }
                // The arguments are swapped so the sort is descending, with the best item first.
                allLootItemIds.Sort((a, b) => SortItemByTypeAndQuality(b, a));
                for (int lootIndex = 0; lootIndex < allLootItemIds.Count; lootIndex++)
                {
                    if (lootIndex >= 3)
                    {
                        break;
                    }

                    ItemBase itemIns = ConfigInstance.Instance().GetItem(allLootItemIds[lootIndex]);
                    // Items that are missing, of an unlisted type or already in the list are
                    // skipped, and their slot is left unchanged. Example: a stored list [0,0,0]
                    // and sorted loot [A,B,C] with B unlisted give [A,0,C].
                    if (itemIns == null || !sortedItemTypes.Contains(itemIns.ItemType) || newDungeon.lootList.Contains(allLootItemIds[lootIndex]))
                    {
                        continue;
                    }

                    // Each accepted item goes to the same index it has in the sorted list, and is
                    // appended when the stored list is shorter than that.
                    if (lootIndex >= newDungeon.lootList.Count)
                    {
                        newDungeon.lootList.Add(allLootItemIds[lootIndex]);
                    }
                    else
                    {
                        newDungeon.lootList[lootIndex] = allLootItemIds[lootIndex];
                    }
                }
            }
            // If no item filled slot 0, the whole list is emptied so callers see no loot instead
            // of a leading 0.
            if (newDungeon.lootList[0] == 0)
            {
                newDungeon.lootList.Clear();
            }
        }

        newDungeon.initKillNum = uint.Parse(reader.GetString(columnNameToIndexDict["击杀次数"]));
        nowStr = reader.GetString(columnNameToIndexDict["战斗开始对话"]);
        newDungeon.startTalkId = uint.Parse(reader.GetString(columnNameToIndexDict["战斗开始对话"]));
        newDungeon.winTalkId = uint.Parse(reader.GetString(columnNameToIndexDict["胜利对话"]));
        newDungeon.loseTalkId = uint.Parse(reader.GetString(columnNameToIndexDict["失败对话"]));
        newDungeon.firstFightResult = uint.Parse(reader.GetString(columnNameToIndexDict["首次战斗"]));
        newDungeon.firstFightProcedureResourceName = reader.GetString(columnNameToIndexDict["战斗录像资源"]);
        // "吐槽" is a JSON array. Each entry becomes the text id "tucao" followed by the entry, and
        // the localised texts are kept in order.
        itemIdArray = MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["吐槽"])) as ArrayList;

        if (itemIdArray != null && itemIdArray.Count > 0)
        {
            for (int i = 0; i < itemIdArray.Count; i++)
            {
                nowStr = LanguageManager.Instance.GetTextById("tucao" + itemIdArray[i].ToString());
                newDungeon.barrageStrings.Add(nowStr);
            }
        }

        if (!allItems.ContainsKey(newDungeon.id))
        {
            allItems[newDungeon.id] = newDungeon;
        }
    }

    /// <summary>
    /// Built once, from the first reader that reaches it, so every query on this table must return
    /// the same column layout.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("等级限制", reader.GetOrdinal(Utility.Base64Encode("等级限制")));
            columnNameToIndexDict.Add("关卡类型", reader.GetOrdinal(Utility.Base64Encode("关卡类型")));
            columnNameToIndexDict.Add("对象ID", reader.GetOrdinal(Utility.Base64Encode("对象ID")));
            columnNameToIndexDict.Add("dungeonMainId", reader.GetOrdinal(Utility.Base64Encode("dungeonMainId")));
            columnNameToIndexDict.Add("情节标题", reader.GetOrdinal(Utility.Base64Encode("情节标题")));
            columnNameToIndexDict.Add("情节名称", reader.GetOrdinal(Utility.Base64Encode("情节名称")));
            columnNameToIndexDict.Add("情节详述", reader.GetOrdinal(Utility.Base64Encode("情节详述")));
            columnNameToIndexDict.Add("可能掉落", reader.GetOrdinal(Utility.Base64Encode("可能掉落")));
            columnNameToIndexDict.Add("SpriteName", reader.GetOrdinal(Utility.Base64Encode("SpriteName")));
            columnNameToIndexDict.Add("战斗开始对话", reader.GetOrdinal(Utility.Base64Encode("战斗开始对话")));
            columnNameToIndexDict.Add("胜利对话", reader.GetOrdinal(Utility.Base64Encode("胜利对话")));
            columnNameToIndexDict.Add("失败对话", reader.GetOrdinal(Utility.Base64Encode("失败对话")));
            columnNameToIndexDict.Add("掉落ID", reader.GetOrdinal(Utility.Base64Encode("掉落ID")));
            columnNameToIndexDict.Add("击杀次数", reader.GetOrdinal(Utility.Base64Encode("击杀次数")));
            columnNameToIndexDict.Add("首次战斗", reader.GetOrdinal(Utility.Base64Encode("首次战斗")));
            columnNameToIndexDict.Add("战斗录像资源", reader.GetOrdinal(Utility.Base64Encode("战斗录像资源")));
            columnNameToIndexDict.Add("吐槽", reader.GetOrdinal(Utility.Base64Encode("吐槽")));
            columnNameToIndexDict.Add("每日掉落", reader.GetOrdinal(Utility.Base64Encode("每日掉落")));
            columnNameToIndexDict.Add("录像星级", reader.GetOrdinal(Utility.Base64Encode("录像星级")));
        }
    }
}
