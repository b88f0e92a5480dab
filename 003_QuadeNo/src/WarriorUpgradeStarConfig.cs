/*
 * Lazily loads a per-level cost table from the shared SQLite database and serves it through two
 * lookups. The first call to either public getter runs GetAllData. GetAllData resolves column
 * ordinals through InitColumnNameToIndexDict and fills both dictionaries in one pass over the
 * rows. Each row yields three cost templates, stored under quality keys 4, 3 and 2, plus one id
 * kept separately for that level.
 */
using System;

using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;

public class WarriorUpgradeStarConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Outer key is the value parsed from the 等级 column, inner key the quality (4, 3 or 2). A later
    /// row with the same level replaces the whole inner dictionary.
    /// </summary>
    private Dictionary<uint, Dictionary<uint, WarriorUpgradeStarTemplate>> allItems = new Dictionary<uint, Dictionary<uint, WarriorUpgradeStarTemplate>>();

    /// <summary>
    /// Per level, the id parsed from the 主角升星消耗 column; filled in the same pass as allItems.
    /// </summary>
    private Dictionary<uint, uint> leaderConsum = new Dictionary<uint, uint>();

    public WarriorUpgradeStarConfig(string name) : base(name)
    {
        this.tableIndex = "等级";
    }

    /// <summary>
    /// Ignores the text and reports success; the data comes from the database on first lookup
    /// instead.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    private void GetAllData()
    {
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", this.configName));
        if (reader == null)
        {
            UnityEngine.Debug.LogError("Config not Find! ConfigName: " + this.configName);
            return;
        }
        if (!reader.HasRows)
        {
            return;
        }
        // A parse failure or missing column ends the loop. Rows already read stay in both
        // dictionaries, and since these are then non-empty, the getters do not query again.
        try
        {
            while (reader.Read())
            {
                // Builds the ordinal map only on the first row; later rows and any later load
                // reuse it.
                this.InitColumnNameToIndexDict(reader);
                uint level = uint.Parse(reader.GetString(this.columnNameToIndexDict["等级"]));
                this.allItems[level] = new Dictionary<uint, WarriorUpgradeStarTemplate>();
                // Each of the three blocks reads its own column group into a fresh template, so
                // the qualities never share an instance.
                WarriorUpgradeStarTemplate levelQuality = new WarriorUpgradeStarTemplate();
                levelQuality.level = level;
                levelQuality.quality = 4;
                levelQuality.itemConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["甲级升星丹数目"]));
                levelQuality.soulConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["甲级魂魄数目"]));
                levelQuality.coinConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["甲级银两"]));
                this.allItems[level][levelQuality.quality] = levelQuality;
                levelQuality = new WarriorUpgradeStarTemplate();
                levelQuality.level = level;
                levelQuality.quality = 3;
                levelQuality.soulConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["乙级魂魄数目"]));
                levelQuality.itemConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["乙级升星丹数目"]));
                levelQuality.coinConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["乙级银两"]));
                this.allItems[level][levelQuality.quality] = levelQuality;
                levelQuality = new WarriorUpgradeStarTemplate();
                levelQuality.level = level;
                levelQuality.quality = 2;
                levelQuality.soulConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["丙级魂魄数目"]));
                levelQuality.itemConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["丙级升星丹数目"]));
                levelQuality.coinConsum = uint.Parse(reader.GetString(this.columnNameToIndexDict["丙级银两"]));
                this.allItems[level][levelQuality.quality] = levelQuality;
                uint leaderConsumtionId = uint.Parse(reader.GetString(this.columnNameToIndexDict["主角升星消耗"]));
                this.leaderConsum[level] = leaderConsumtionId;
            }
            reader.Close();
        }
        catch (Exception ie)
        {
            UnityEngine.Debug.LogError(ie.ToString());
        }
    }

    /// <summary>
    /// Both arguments are keys, with star matched against the level column. For example, (3, 5)
    /// returns the template built from the quality-3 columns of the row whose level is 5. Returns
    /// null when nothing loaded or either key is absent; an empty table is queried again on every
    /// call.
    /// </summary>
    public WarriorUpgradeStarTemplate GetWarriorUpgradeStarConsumByLevelAndQualily(uint quality, uint star)
    {
        if (this.allItems.Count == 0)
        {
            this.GetAllData();
        }
        if (this.allItems.Count == 0)
        {
            return null;
        }
        if (!this.allItems.ContainsKey(star) || !this.allItems[star].ContainsKey(quality))
        {
            return null;
        }
        return this.allItems[star][quality];
    }

    /// <summary>
    /// Returns 0 when nothing loaded or the level is absent, so a stored id of 0 looks the same as
    /// a missing level.
    /// </summary>
    public uint GetLeaderWarriorUpgradeStarConsumtionIdByLevel(uint level)
    {
        if (this.leaderConsum.Count == 0)
        {
            this.GetAllData();
        }
        uint id = 0;
        if (this.leaderConsum.Count == 0 || !this.leaderConsum.ContainsKey(level))
        {
            return id;
        }
        return this.leaderConsum[level];
    }

    /// <summary>
    /// Table columns are named by the Base64 form of each header, so ordinals are looked up by the
    /// encoded name while the map is keyed by the plain header. The map is built once per instance,
    /// so every later query must return the columns in the same order.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (this.columnNameToIndexDict == null)
        {
            this.columnNameToIndexDict = new Dictionary<string, int>();
            this.columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            this.columnNameToIndexDict.Add("甲级魂魄数目", reader.GetOrdinal(Utility.Base64Encode("甲级魂魄数目")));
            this.columnNameToIndexDict.Add("甲级升星丹数目", reader.GetOrdinal(Utility.Base64Encode("甲级升星丹数目")));
            this.columnNameToIndexDict.Add("甲级银两", reader.GetOrdinal(Utility.Base64Encode("甲级银两")));
            this.columnNameToIndexDict.Add("乙级魂魄数目", reader.GetOrdinal(Utility.Base64Encode("乙级魂魄数目")));
            this.columnNameToIndexDict.Add("乙级升星丹数目", reader.GetOrdinal(Utility.Base64Encode("乙级升星丹数目")));
            this.columnNameToIndexDict.Add("乙级银两", reader.GetOrdinal(Utility.Base64Encode("乙级银两")));
            this.columnNameToIndexDict.Add("丙级魂魄数目", reader.GetOrdinal(Utility.Base64Encode("丙级魂魄数目")));
            this.columnNameToIndexDict.Add("丙级升星丹数目", reader.GetOrdinal(Utility.Base64Encode("丙级升星丹数目")));
            this.columnNameToIndexDict.Add("丙级银两", reader.GetOrdinal(Utility.Base64Encode("丙级银两")));
            this.columnNameToIndexDict.Add("主角升星消耗", reader.GetOrdinal(Utility.Base64Encode("主角升星消耗")));
        }
    }
}
