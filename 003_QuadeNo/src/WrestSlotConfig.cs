/*
 * Loads level-banded slot entries from the SQLite database and finds the band that contains the
 * hero's level. GetData runs on first use and fills two views from the same rows: allItems by id,
 * and type2Level2WrestSlot grouped by type and then by (minimum, maximum) level. The range queries
 * copy one type's band keys, sort them by minimum level with SortLevel and take the first band
 * that includes HeroData.Instance.HeroLevel at both ends. Text loading only reports success, so
 * the database is the only source.
 */
using System;

using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

public class WrestSlotBase
{
    public uint Id;

    public uint type;

    public uint minLevel;

    public uint maxLevel;

    public uint rate;

    public uint lootId;
}

public class WrestSlotConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, WrestSlotBase> allItems = new Dictionary<uint, WrestSlotBase>();

    /// <summary>
    /// Keyed by type, then by a Vector2 whose x is the minimum and y the maximum level. Rows with
    /// the same type and band share one list.
    /// </summary>
    private Dictionary<uint, Dictionary<Vector2, List<WrestSlotBase>>> type2Level2WrestSlot = new Dictionary<uint, Dictionary<Vector2, List<WrestSlotBase>>>();

    public WrestSlotConfig(string name) : base(name)
    {
        this.tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// Returns the smallest minimum level among the type's bands, or uint.MaxValue when the type is
    /// absent. Example: bands (10, 19) and (1, 9) give 1.
    /// </summary>
    public uint GetMinLevelToWrestSlot(uint type)
    {
        uint minLevel = uint.MaxValue;
        if (this.type2Level2WrestSlot.Count == 0)
        {
            this.GetData();
        }
        if (!this.type2Level2WrestSlot.ContainsKey(type))
        {
            return minLevel;
        }
        foreach (Vector2 vector in this.type2Level2WrestSlot[type].Keys)
        {
            if (vector.x < ((float)minLevel))
            {
                minLevel = (uint)vector.x;
            }
        }
        return minLevel;
    }

    private void GetData()
    {
        SqliteDataReader cmd = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", this.configName));
        if (cmd == null)
        {
            UnityEngine.Debug.LogError(this.configName + " not found!");
            return;
        }

        if (!cmd.HasRows)
        {
            UnityEngine.Debug.LogError(this.configName + " not found!");
            return;
        }

        try
        {
            while (cmd.Read())
            {
                this.InitColumnNameToIndexDict(cmd);
                WrestSlotBase temp = new WrestSlotBase();
                temp.Id = uint.Parse(cmd.GetString(this.columnNameToIndexDict["ID"]));
                temp.type = uint.Parse(cmd.GetString(this.columnNameToIndexDict["类型"]));
                temp.maxLevel = uint.Parse(cmd.GetString(this.columnNameToIndexDict["最大等级"]));
                temp.minLevel = uint.Parse(cmd.GetString(this.columnNameToIndexDict["最小等级"]));
                temp.rate = uint.Parse(cmd.GetString(this.columnNameToIndexDict["倍率"]));
                temp.lootId = uint.Parse(cmd.GetString(this.columnNameToIndexDict["收益值"]));
                // Dictionary.Add throws on a repeated ID; the catch logs it and stops reading,
                // keeping the rows already added to both views.
                this.allItems.Add(temp.Id, temp);
                if (!this.type2Level2WrestSlot.ContainsKey(temp.type))
                {
                    this.type2Level2WrestSlot[temp.type] = new Dictionary<Vector2, List<WrestSlotBase>>();
                }
                // Vector2 keys compare by value, so rows with equal type, minimum and maximum land
                // in the same list.
                Vector2 v2 = new Vector2(temp.minLevel, temp.maxLevel);
                if (!this.type2Level2WrestSlot[temp.type].ContainsKey(v2))
                {
                    this.type2Level2WrestSlot[temp.type][v2] = new List<WrestSlotBase>();
                }
                this.type2Level2WrestSlot[temp.type][v2].Add(temp);
            }
            cmd.Close();
        }
        catch (Exception ie)
        {
            UnityEngine.Debug.LogError(this.configName + " not found! Exception: " + ie.ToString());
        }
    }

    /// <summary>
    /// Ascending by minimum level; the casts truncate, which is exact for whole level numbers.
    /// </summary>
    private int SortLevel(Vector2 a, Vector2 b)
    {
        return ((int)a.x) - ((int)b.x);
    }

    /// <summary>
    /// For the first band, in ascending minimum order, that contains the hero's level, returns the
    /// stored list itself rather than a copy. Among overlapping bands the lower minimum wins.
    /// Returns null if the type or a matching band is missing.
    /// </summary>
    public List<WrestSlotBase> GetSlotInfosByTypeAndLevelRange(uint type = 1)
    {
        if (this.type2Level2WrestSlot.Count == 0)
        {
            this.GetData();
        }
        if (!this.type2Level2WrestSlot.ContainsKey(type))
        {
            return null;
        }
        List<Vector2> ks = new List<Vector2>(this.type2Level2WrestSlot[type].Keys);
        ks.Sort(SortLevel);
        uint level = HeroData.Instance.HeroLevel;
        for (int i = 0; i < ks.Count; i++)
        {
            Vector2 range = ks[i];
            if (range.x <= level && range.y >= level)
            {
                return this.type2Level2WrestSlot[type][range];
            }
        }
        return null;
    }

    /// <summary>
    /// Position of the matching band in the sorted order, so 0 is the lowest band; -1 when the type
    /// or a match is missing.
    /// </summary>
    public int GetMyLevelRangeIndex(uint type = 1)
    {
        if (this.type2Level2WrestSlot.Count == 0)
        {
            this.GetData();
        }
        if (!this.type2Level2WrestSlot.ContainsKey(type))
        {
            return -1;
        }
        List<Vector2> ks = new List<Vector2>(this.type2Level2WrestSlot[type].Keys);
        ks.Sort(SortLevel);
        uint level = HeroData.Instance.HeroLevel;
        for (int i = 0; i < ks.Count; i++)
        {
            Vector2 range = ks[i];
            if (range.x <= level && range.y >= level)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns Vector2.zero for an unknown type. If no band contains the level, ret keeps the last
    /// key examined, the band with the highest minimum. Example: bands (1, 9) and (10, 19) at level
    /// 25 return (10, 19).
    /// </summary>
    public Vector2 GetMyLevelRange(uint type = 1)
    {
        Vector2 ret = Vector2.zero;
        if (this.type2Level2WrestSlot.Count == 0)
        {
            this.GetData();
        }
        if (!this.type2Level2WrestSlot.ContainsKey(type))
        {
            return ret;
        }
        List<Vector2> ks = new List<Vector2>(this.type2Level2WrestSlot[type].Keys);
        ks.Sort(SortLevel);
        uint level = HeroData.Instance.HeroLevel;
        for (int i = 0; i < ks.Count; i++)
        {
            ret = ks[i];
            if (ret.x <= level && ret.y >= level)
            {
                return ret;
            }
        }
        return ret;
    }

    /// <summary>
    /// Id 0 returns null without loading; any other id triggers the load while allItems is empty.
    /// </summary>
    public WrestSlotBase GetWrestSlotById(uint id)
    {
        if (id == 0)
        {
            return null;
        }
        if (this.allItems.Count == 0)
        {
            this.GetData();
        }
        if (!this.allItems.ContainsKey(id))
        {
            return null;
        }
        return this.allItems[id];
    }

    /// <summary>
    /// Keys are plain headers; ordinals come from their Base64-encoded names. Built from the first
    /// reader and reused afterwards.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (this.columnNameToIndexDict == null)
        {
            this.columnNameToIndexDict = new Dictionary<string, int>();
            this.columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            this.columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
            this.columnNameToIndexDict.Add("最大等级", reader.GetOrdinal(Utility.Base64Encode("最大等级")));
            this.columnNameToIndexDict.Add("最小等级", reader.GetOrdinal(Utility.Base64Encode("最小等级")));
            this.columnNameToIndexDict.Add("倍率", reader.GetOrdinal(Utility.Base64Encode("倍率")));
            this.columnNameToIndexDict.Add("收益值", reader.GetOrdinal(Utility.Base64Encode("收益值")));
        }
    }
}
