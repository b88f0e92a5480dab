/*
 * Builds a list of scheduled world boss events and answers time-of-day questions about it. The
 * list comes either from LoadConfigFromText, which parses a text table, or lazily from the SQLite
 * database through GetWorldBossTimeList. Once allItems is non-null, the database is not read for
 * the full list. Both paths shift the stored hour by the zone value and decode JSON arrays for
 * coordinates, rewards and boss ids. GetNextWrestSlotTime and GetWorldBossTime match the current
 * second of the day against each entry's start and duration, while GetWorldBossTimeById falls back
 * to a single-row query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using QuadeNo;
using Mono.Data.Sqlite;
using UnityEngine;

/// <summary>
/// One scheduled world boss event. Hours from the table are shifted into local time at load.
/// </summary>
public class WorldBossTemplate
{
    public uint ID;
    public uint m_hour;
    public uint m_minute;
    public uint m_intervalTime;
    public uint m_lastTime;
    public List<uint> bossId;
    public Vector2 position;
    public List<uint> rewardId;
    public uint lastRewardId;
    public uint ordinaryRewardId;
    public uint m_CD;
    public uint m_limit;
    public uint m_mapId;
}

public class WorldBossConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Null until the first load, and the database loader only runs while it is null.
    /// </summary>
    private List<WorldBossTemplate> allItems;

    public WorldBossConfig(string name) : base(name)
    {
        this.tableIndex = "ID";
    }

    /// <summary>
    /// Clears and refills the shared list, so a later GetWorldBossTimeList returns these rows
    /// without querying the database. Nothing here catches exceptions. A bad number or a JSON cell
    /// that is not an array throws out of the method after the clear, leaving only the rows parsed
    /// so far.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        FxConfig cfg = new FxConfig();
        if (!cfg.LoadConfigFromText(text))
        {
            return false;
        }
        if (this.allItems == null)
        {
            this.allItems = new List<WorldBossTemplate>();
        }
        this.allItems.Clear();
        for (int i = 0; i < cfg.GetCount(); i++)
        {
            WorldBossTemplate temp = new WorldBossTemplate();
            temp.ID = uint.Parse(cfg.GetString(i, "ID"));
            // Subtracts the zone value and wraps into 0 to 23; C#'s % keeps the sign, hence the
            // +24 and the second %. Example: hour 2 with zone value 8 gives (-6 % 24 + 24) % 24 =
            // 18.
            temp.m_hour = (uint)(((int.Parse(cfg.GetString(i, "时")) - LocalServerTimeManager.Instance.GetZoneValue()) % 24 + 24) % 24);
            temp.m_minute = uint.Parse(cfg.GetString(i, "分"));
            temp.m_intervalTime = uint.Parse(cfg.GetString(i, "间隔时长"));
            temp.m_lastTime = uint.Parse(cfg.GetString(i, "持续时长"));
            // The coordinate cell must decode to an array of at least two entries. Here each is
            // parsed with int.Parse, so decimals are rejected, while the database paths use
            // float.Parse.
            ArrayList arr = MiniJSON.jsonDecode(cfg.GetString(i, "坐标")) as ArrayList;
            temp.position = new Vector2(int.Parse(arr[0].ToString()), int.Parse(arr[1].ToString()));
            temp.m_CD = uint.Parse(cfg.GetString(i, "攻击冷却"));
            temp.m_limit = uint.Parse(cfg.GetString(i, "等级限制"));
            temp.m_mapId = uint.Parse(cfg.GetString(i, "区域地图ID"));
            temp.lastRewardId = uint.Parse(cfg.GetString(i, "最后一击掉落"));
            temp.ordinaryRewardId = uint.Parse(cfg.GetString(i, "参与掉落"));
            // Reward and boss cells are JSON arrays; each element is turned back into text and
            // parsed as uint, so an empty array yields an empty list.
            arr = MiniJSON.jsonDecode(cfg.GetString(i, "奖励掉落")) as ArrayList;
            List<uint> reward = new List<uint>();
            for (int j = 0; j < arr.Count; j++)
            {
                reward.Add(uint.Parse(arr[j].ToString()));
            }
            temp.rewardId = reward;
            arr = MiniJSON.jsonDecode(cfg.GetString(i, "怪物ID")) as ArrayList;
            List<uint> boss = new List<uint>();
            for (int j = 0; j < arr.Count; j++)
            {
                boss.Add(uint.Parse(arr[j].ToString()));
            }
            temp.bossId = boss;
            this.allItems.Add(temp);
        }
        return true;
    }

    /// <summary>
    /// Finds the first entry, in list order, whose window from its start to start plus m_lastTime
    /// seconds holds the current second of the day; index stays 0 if none does. With hasGet set it
    /// steps to the next entry, wrapping from last to first. Example: entries at 12:00 and 20:00
    /// with m_lastTime 1800. At 12:10, 43800 lies in 43200..45000, so index 0 matches and hasGet
    /// returns the 20:00 entry. This window does not wrap past midnight.
    /// </summary>
    public WorldBossTemplate GetNextWrestSlotTime(bool hasGet)
    {

        var items = this.GetWorldBossTimeList();
        if (items == null)
        {
            return null;
        }
        uint now = LocalServerTimeManager.Instance.GetNowTime();

        DateTime time = LocalServerTimeManager.ConvertIntDateTime(now);
        uint nowTime = (uint)(time.Hour * 3600 + time.Minute * 60 + time.Second);
        int index = 0;
        for (int i = 0; i < items.Count; i++)
        {
            WorldBossTemplate item = items[i];
            uint jobTime = item.m_hour * 3600 + item.m_minute * 60;
            if (nowTime >= jobTime && nowTime <= jobTime + item.m_lastTime)
            {
                index = i;
                break;
            }
        }
        if (hasGet)
        {
            if (index < items.Count - 1)
            {
                index++;
            }
            else
            {
                index = 0;
            }
        }
        return items[index];
    }

    /// <summary>
    /// Returns the first entry, in list order, whose active window holds the current second of the
    /// day, or null; here a window running past midnight is wrapped.
    /// </summary>
    public WorldBossTemplate GetWorldBossTime()
    {
        List<WorldBossTemplate> items = this.GetWorldBossTimeList();

        if (items == null)
        {
            return null;
        }

        DateTime time = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        uint nowTime = (uint)(time.Hour * 3600 + time.Minute * 60 + time.Second);

        foreach(var item in items)
        {
            uint jobTime = item.m_hour * 3600 + item.m_minute * 60;
            uint end;
            // Moves an end past midnight into the next day. Example: start 23:30 (84600) plus 3600
            // is 88200, so end becomes 1800, which is 00:30.
            if (jobTime + item.m_lastTime > 86400)
            {
                end = jobTime + item.m_lastTime - 86400;
            }
            else
            {
                end = jobTime + item.m_lastTime;
            }

            // A wrapped window matches before its end or after its start; in the example, 00:10
            // (600) and 23:45 (85500) both match.
            if(end < jobTime)
            {
                if(nowTime < end || nowTime > jobTime)
                {
                    return item;
                }
            }

            // The same-day test; for a wrapped window it cannot succeed, since end is below
            // jobTime.
            if(nowTime >= jobTime && nowTime <= end)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// A missing table or one with no rows logs an error, returns null and leaves allItems null, so
    /// each later call queries again.
    /// </summary>
    public List<WorldBossTemplate> GetWorldBossTimeList()
    {
        if (this.allItems == null)
        {
            SqliteDataReader cmd = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", this.configName));
            if (cmd == null)
            {
                UnityEngine.Debug.LogError(this.configName + " not found!");
                return null;
            }

            if (!cmd.HasRows)
            {
                UnityEngine.Debug.LogError(this.configName + " not found!");
                return null;
            }

            try
            {
                // Assigned before reading, so if a row throws, this call returns null but later
                // calls return the partly filled list without reloading.
                this.allItems = new List<WorldBossTemplate>();
                while (cmd.Read())
                {
                    this.InitColumnNameToIndexDict(cmd);
                    WorldBossTemplate temp = new WorldBossTemplate();
                    temp.ID = uint.Parse(cmd.GetString(this.columnNameToIndexDict["ID"]));
                    int hour = int.Parse(cmd.GetString(this.columnNameToIndexDict["时"]));
                    temp.m_hour = (uint)(((hour - LocalServerTimeManager.Instance.GetZoneValue()) % 24 + 24) % 24);
                    temp.m_minute = uint.Parse(cmd.GetString(this.columnNameToIndexDict["分"]));
                    temp.m_lastTime = uint.Parse(cmd.GetString(this.columnNameToIndexDict["持续时长"]));
                    temp.m_intervalTime = uint.Parse(cmd.GetString(this.columnNameToIndexDict["间隔时长"]));
                    ArrayList arr = MiniJSON.jsonDecode(cmd.GetString(this.columnNameToIndexDict["坐标"])) as ArrayList;
                    temp.position = new Vector2(float.Parse(arr[0].ToString()), float.Parse(arr[1].ToString()));
                    temp.m_CD = uint.Parse(cmd.GetString(this.columnNameToIndexDict["攻击冷却"]));
                    temp.m_limit = uint.Parse(cmd.GetString(this.columnNameToIndexDict["等级限制"]));
                    temp.m_mapId = uint.Parse(cmd.GetString(this.columnNameToIndexDict["区域地图ID"]));
                    temp.lastRewardId = uint.Parse(cmd.GetString(this.columnNameToIndexDict["最后一击掉落"]));
                    temp.ordinaryRewardId = uint.Parse(cmd.GetString(this.columnNameToIndexDict["参与掉落"]));
                    arr = MiniJSON.jsonDecode(cmd.GetString(this.columnNameToIndexDict["奖励掉落"])) as ArrayList;
                    List<uint> reward = new List<uint>();
                    for (int i = 0; i < arr.Count; i++)
                    {
                        reward.Add(uint.Parse(arr[i].ToString()));
                    }
                    temp.rewardId = reward;
                    arr = MiniJSON.jsonDecode(cmd.GetString(this.columnNameToIndexDict["怪物ID"])) as ArrayList;
                    List<uint> boss = new List<uint>();
                    for (int i = 0; i < arr.Count; i++)
                    {
                        boss.Add(uint.Parse(arr[i].ToString()));
                    }
                    temp.bossId = boss;
                    this.allItems.Add(temp);
                }
                cmd.Close();
            }
            catch (Exception ie)
            {
                UnityEngine.Debug.LogError(this.configName + " not found!. Exception: " + ie.ToString());
                return null;
            }
        }

        return this.allItems;
    }

    /// <summary>
    /// Orders by m_hour, then m_minute. The minute difference wraps in uint, and the int cast turns
    /// it back into the signed value: minutes 15 and 30 give -15.
    /// </summary>
    private int SortByTime(WorldBossTemplate a,WorldBossTemplate b)
    {
        if(a.m_hour > b.m_hour)
        {
            return 1;
        }
        if(a.m_hour == b.m_hour)
        {
            return (int)(a.m_minute - b.m_minute);
        }

        return -1;
    }

    /// <summary>
    /// Searches the loaded list first; only an id missing there triggers the single-row query. The
    /// row parsed there is not added to allItems, so that id is queried again on each call.
    /// </summary>
    public WorldBossTemplate GetWorldBossTimeById(uint id)
    {

        this.GetWorldBossTimeList();
        foreach (var item in allItems)
        {
            if (item.ID == id)
            {
                return item;
            }
        }

        // Filters on the Base64-encoded ID column name, matching how the table names its columns,
        // with the id compared as a quoted value.
        SqliteDataReader cmd = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", this.configName, Utility.Base64Encode("ID"), id));
        if (cmd == null)
        {
            UnityEngine.Debug.LogError(this.configName + " not found! ID: " + id);
            return null;
        }

        if (!cmd.HasRows)
        {
            UnityEngine.Debug.LogError(this.configName + " not found! ID: " + id);
            return null;
        }

        try
        {
            // Returns on the first row read, so at most one template comes back even if several
            // rows share the id.
            while (cmd.Read())
            {
                this.InitColumnNameToIndexDict(cmd);
                WorldBossTemplate temp = new WorldBossTemplate();
                temp.ID = uint.Parse(cmd.GetString(this.columnNameToIndexDict["ID"]));
                int hour = int.Parse(cmd.GetString(this.columnNameToIndexDict["时"]));
                temp.m_hour = (uint)(((hour - LocalServerTimeManager.Instance.GetZoneValue()) % 24 + 24) % 24);
                temp.m_minute = uint.Parse(cmd.GetString(this.columnNameToIndexDict["分"]));
                temp.m_intervalTime = uint.Parse(cmd.GetString(this.columnNameToIndexDict["间隔时长"]));
                temp.m_lastTime = uint.Parse(cmd.GetString(this.columnNameToIndexDict["持续时长"]));
                ArrayList arr = MiniJSON.jsonDecode(cmd.GetString(this.columnNameToIndexDict["坐标"])) as ArrayList;
                temp.position = new Vector2(float.Parse(arr[0].ToString()), float.Parse(arr[1].ToString()));
                temp.m_CD = uint.Parse(cmd.GetString(this.columnNameToIndexDict["攻击冷却"]));
                temp.m_limit = uint.Parse(cmd.GetString(this.columnNameToIndexDict["等级限制"]));
                temp.m_mapId = uint.Parse(cmd.GetString(this.columnNameToIndexDict["区域地图ID"]));
                temp.lastRewardId = uint.Parse(cmd.GetString(this.columnNameToIndexDict["最后一击掉落"]));
                temp.ordinaryRewardId = uint.Parse(cmd.GetString(this.columnNameToIndexDict["参与掉落"]));
                arr = MiniJSON.jsonDecode(cmd.GetString(this.columnNameToIndexDict["奖励掉落"])) as ArrayList;
                List<uint> reward = new List<uint>();
                for (int i = 0; i < arr.Count; i++)
                {
                    reward.Add(uint.Parse(arr[i].ToString()));
                }
                temp.rewardId = reward;
                arr = MiniJSON.jsonDecode(cmd.GetString(this.columnNameToIndexDict["怪物ID"])) as ArrayList;
                List<uint> boss = new List<uint>();
                for (int i = 0; i < arr.Count; i++)
                {
                    boss.Add(uint.Parse(arr[i].ToString()));
                }
                temp.bossId = boss;
                return temp;
            }
            cmd.Close();
        }
        catch (Exception ie)
        {
            UnityEngine.Debug.LogError(this.configName + " not found! ID: " + id + ". Exception: " + ie.ToString());
            return null;
        }

        return null;
    }
    /// <summary>
    /// Keys are the plain headers; ordinals come from their Base64-encoded names. Built once per
    /// instance and shared by the list and by-id queries, which both select every column.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (this.columnNameToIndexDict == null)
        {
            this.columnNameToIndexDict = new Dictionary<string, int>();
            this.columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            this.columnNameToIndexDict.Add("时", reader.GetOrdinal(Utility.Base64Encode("时")));
            this.columnNameToIndexDict.Add("分", reader.GetOrdinal(Utility.Base64Encode("分")));
            this.columnNameToIndexDict.Add("持续时长", reader.GetOrdinal(Utility.Base64Encode("持续时长")));
            this.columnNameToIndexDict.Add("间隔时长", reader.GetOrdinal(Utility.Base64Encode("间隔时长")));
            this.columnNameToIndexDict.Add("怪物ID", reader.GetOrdinal(Utility.Base64Encode("怪物ID")));
            this.columnNameToIndexDict.Add("坐标", reader.GetOrdinal(Utility.Base64Encode("坐标")));
            this.columnNameToIndexDict.Add("攻击冷却", reader.GetOrdinal(Utility.Base64Encode("攻击冷却")));
            this.columnNameToIndexDict.Add("等级限制", reader.GetOrdinal(Utility.Base64Encode("等级限制")));
            this.columnNameToIndexDict.Add("区域地图ID", reader.GetOrdinal(Utility.Base64Encode("区域地图ID")));
            this.columnNameToIndexDict.Add("最后一击掉落", reader.GetOrdinal(Utility.Base64Encode("最后一击掉落")));
            this.columnNameToIndexDict.Add("参与掉落", reader.GetOrdinal(Utility.Base64Encode("参与掉落")));
            this.columnNameToIndexDict.Add("奖励掉落", reader.GetOrdinal(Utility.Base64Encode("奖励掉落")));
        }
    }
}
