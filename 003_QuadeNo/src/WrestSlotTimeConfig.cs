/*
 * Holds daily time slots for each wrest type, loaded either from config text or, on first request
 * for a type, from the SQLite table into the same allItems cache. Both paths shift the stored hour
 * by the local zone value into the range 0 to 23 and sort each type's slots by start hour and
 * minute. The query methods turn the server time into hour, minute and second of the day, then
 * check whether a slot is open now, which slot is running, or which slot is next.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// One config row. beginHour is already zone-shifted, and lastTime is treated as seconds by the
/// time checks below.
/// </summary>
[System.Serializable]
public class WrestSlotTimeTemplate
{
    public uint m_type;
    public uint beginHour;
    public uint beginMinute;
    public uint lastTime;
    public uint intervalTime;
}

public class WrestSlotTimeConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Maps type to its slots in ascending start-time order; filled by LoadConfigFromText or lazily
    /// by GetWrestSlotTimeListById.
    /// </summary>
    Dictionary<uint, List<WrestSlotTimeTemplate>> allItems = new Dictionary<uint, List<WrestSlotTimeTemplate>>();

    /********************************  公开接口  ********************************/

    public WrestSlotTimeConfig(string name) : base(name)
    {}

    public override bool LoadConfigFromText(string text)
    {
        QuadeNo.FxConfig config = new QuadeNo.FxConfig();
        if (!config.LoadConfigFromText(text))
            return false;
		
        // Clearing first makes a reload replace any types cached earlier.
        allItems.Clear();

        int rowCount = config.GetCount();
        for (int row = 0; row < rowCount; row++)
        {
            WrestSlotTimeTemplate temp = new WrestSlotTimeTemplate();
            temp.m_type = uint.Parse(config.GetString(row, "类型"));
            // The C# remainder keeps the sign of the dividend, so 24 is added before the final
            // modulo. With a zone value of 8, hour 3 gives (-5 + 24) % 24 = 19, and hour 10 gives
            // (2 + 24) % 24 = 2.
            temp.beginHour = (uint)((int.Parse(config.GetString(row, "时")) - LocalServerTimeManager.Instance.GetZoneValue()) % 24 + 24) % 24;
            temp.beginMinute = uint.Parse(config.GetString(row, "分"));
            temp.lastTime = uint.Parse(config.GetString(row, "持续时长"));
            temp.intervalTime = uint.Parse(config.GetString(row, "间隔时长"));

            if (!allItems.ContainsKey(temp.m_type))
            {
                allItems[temp.m_type] = new List<WrestSlotTimeTemplate>();
            }
            allItems[temp.m_type].Add(temp);
        }


        //对数据进行排序
        foreach (uint key in allItems.Keys)
        {
            List<WrestSlotTimeTemplate> tempList = allItems[key];
            if (tempList.Count < 2)         //至少需要两个才需要排序
                continue;

            // Exchange sort by hour, then minute; it produces the same order as SortByTime.
            for (int start = 0; start < tempList.Count - 1; start++)
            {
                for (int end = (start + 1); end < tempList.Count; end++)
                {
                    if (tempList[start].beginHour > tempList[end].beginHour || (tempList[start].beginHour == tempList[end].beginHour && tempList[start].beginMinute > tempList[end].beginMinute))
                    {
                        WrestSlotTimeTemplate temp = tempList[start];
                        tempList[start] = tempList[end];
                        tempList[end] = temp;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// 按开始时间排序
    /// </summary>
    private int SortByTime(WrestSlotTimeTemplate a, WrestSlotTimeTemplate b)
    {
        if (a.beginHour > b.beginHour)
            return 1;
        else if (a.beginHour == b.beginHour)
        {
            // The minute difference is computed as uint and then cast. For 10 minus 30 the value
            // wraps, but the cast to int still yields -20, and equal times yield 0.
            return (int)(a.beginMinute - b.beginMinute);
        }
        else
            return -1;
    }

    /// <summary>
    /// Returns the first slot whose start plus duration has not yet passed, which can be a slot
    /// that is still running. If every slot has ended today, it wraps to the earliest slot. For
    /// slots at 10:00 and 20:00, each lasting 3600 seconds, a time of 15:00 (54000) passes 39600
    /// and stops at 75600, returning the 20:00 slot.
    /// </summary>
    public WrestSlotTimeTemplate GetNearestNextWrestSlotOpenTimeByType(uint id = 1)
    {
        List<WrestSlotTimeTemplate> list = this.GetWrestSlotTimeListById(id);
        if (list == null || list.Count == 0)
            return null;

        uint currTime = LocalServerTimeManager.Instance.GetNowTime();
        DateTime date = LocalServerTimeManager.ConvertIntDateTime(currTime);
        // Reduces the server timestamp to seconds since midnight so it can be compared with the
        // slot offsets.
        currTime = (uint)(date.Hour * 60 * 60 + date.Minute * 60 + date.Second);

        for (int i = 0; i < list.Count; i++)
        {
            WrestSlotTimeTemplate t = list[i];
            uint openTime = (uint)(t.beginHour * 3600 + t.beginMinute * 60 + t.lastTime);

            if (currTime <= openTime)
            {
                return t;
            }
        }

        return list[0];
    }

    public WrestSlotTimeTemplate GetWrestSlotTimeById(uint id)
    {
        List<WrestSlotTimeTemplate> list = this.GetWrestSlotTimeListById(id);
        if (list == null)
            return null;

        DateTime date = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());

        //begin h*60 min + lastTime/60 find
        foreach (WrestSlotTimeTemplate temp in list)
        {
            // lastTime is cut down to whole minutes. Starting at 23:30 with lastTime 5400 gives
            // endMinute (30 + 30) % 60 = 0, endHours (30 + 90) / 60 = 2, and end (23 + 2) % 24 =
            // 1, which is below beginHour and so takes the else branch.
            uint endMinute = (temp.beginMinute + (temp.lastTime / 60) % 60) % 60;
            uint endHours = ((temp.beginMinute + (temp.lastTime / 60)) / 60);
            uint end = (temp.beginHour + endHours) % 24;
            // For a window that ends on the same day, the slot matches when its start is at or
            // before now and its end is after now.
            if (end >= temp.beginHour)  //只有当结束时间扔在一天内
            {
                if (temp.beginHour < date.Hour || (temp.beginHour == date.Hour && temp.beginMinute <= date.Minute))
                {
                    if (end > date.Hour || (end == date.Hour && endMinute > date.Minute))
                    {
                        return temp;
                    }
                }
            }
            else
            {
                // For a window that runs past midnight, the slot matches once the current time is
                // at or past its start.
                if (temp.beginHour < date.Hour || (temp.beginHour == date.Hour && temp.beginMinute <= date.Minute))
                {
                    return temp;
                }
            }
        }

        // No slot contains the current time.
        return null;
    }

    /// <summary>
    /// 检测指定踢馆战类型是否处在开放时间内
    /// </summary>
    /// <param name="type">踢馆战类型</param>
    public bool CheckIsOpen(uint type)
    {
        List<WrestSlotTimeTemplate> list = this.GetWrestSlotTimeListById(type);
        if (list == null || list.Count == 0)
            return false;

        DateTime date = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        uint currTime = (uint)(date.Hour * 3600 + date.Minute * 60 + date.Second);
        for (int i = 0; i < list.Count; i++)
        {
            uint openTime = (uint)(list[i].beginHour * 3600 + list[i].beginMinute * 60);
            // The window is half-open: a slot counts as open from its start up to, but not
            // including, start plus lastTime seconds.
            uint closeTime = (uint)(openTime + list[i].lastTime);

            if (currTime >= openTime && currTime < closeTime)
                return true;
        }

        return false;
    }

    /********************************  私有接口  ********************************/
    List<WrestSlotTimeTemplate> GetWrestSlotTimeListById(uint id)
    {
        // Type 0 is treated as absent and never queried.
        if (id == 0)
            return null;

        if (!allItems.ContainsKey(id))
        {
            // Queries only for types not yet cached. The table's column names are the Base64 forms
            // of the Chinese headers, so the filter column is encoded the same way.
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("类型"), id));
            if (reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            // With no rows nothing is cached, so a later call for this type queries again.
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            try
            {
                List<WrestSlotTimeTemplate> list = null;
                while (reader.Read())
                {
                    // The column map is built only when it is still null, so calling this for
                    // every row costs one lookup after the first.
                    InitColumnNameToIndexDict(reader);
                    WrestSlotTimeTemplate temp = new WrestSlotTimeTemplate();
                    temp.m_type = uint.Parse(reader.GetString(columnNameToIndexDict["类型"]));
                    int tempHour = int.Parse(reader.GetString(columnNameToIndexDict["时"]));
                    temp.beginHour = (uint)((tempHour - LocalServerTimeManager.Instance.GetZoneValue()) % 24 + 24) % 24;
                    temp.beginMinute = uint.Parse(reader.GetString(columnNameToIndexDict["分"]));
                    temp.lastTime = uint.Parse(reader.GetString(columnNameToIndexDict["持续时长"]));
                    temp.intervalTime = uint.Parse(reader.GetString(columnNameToIndexDict["间隔时长"]));

                    if (!allItems.ContainsKey(temp.m_type))
                    {
                        list = new List<WrestSlotTimeTemplate>();
                        allItems[temp.m_type] = list;
                    }
                    else
                        list = allItems[temp.m_type];

                    // Rows loaded here are appended, then sorted after the loop, as in the text load.
                    list.Add(temp);
                }

                // The query filters on this type, so every row goes into the same list, which is
                // sorted once here.
                list.Sort(SortByTime);

                reader.Close();
            }
            catch (Exception e)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }

        return allItems[id];
    }

    /// <summary>
    /// Builds the map from header name to reader ordinal once, by resolving each Base64-encoded
    /// column name.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
            columnNameToIndexDict.Add("时", reader.GetOrdinal(Utility.Base64Encode("时")));
            columnNameToIndexDict.Add("分", reader.GetOrdinal(Utility.Base64Encode("分")));
            columnNameToIndexDict.Add("持续时长", reader.GetOrdinal(Utility.Base64Encode("持续时长")));
            columnNameToIndexDict.Add("间隔时长", reader.GetOrdinal(Utility.Base64Encode("间隔时长")));
        }
    }

}
