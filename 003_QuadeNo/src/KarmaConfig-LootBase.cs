/*
 * Reads configuration tables from the game's SQLite database on demand and caches the parsed rows,
 * so repeat lookups skip the database. Column names are stored Base64-encoded, so each reader maps
 * the plain column names to ordinals once, in InitColumnNameToIndexDict, and its parsers then
 * index columns by plain name. KarmaConfig, LastDungeonConfig and LevelUpTipConfig fetch one row
 * per key the first time that key is asked for, while LevelConfig and LocalPushConfig load the
 * whole table on first use. LangTextConfig stores a whole text in a single-column table and later
 * hands it to LanguageManager. LootBase turns its award and item counts into a display string.
 */
using UnityEngine;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// 全局默认Karma配置
/// </summary>
public class KarmaConfig : QuadeNoConfigBase
{
	/// <summary>
	/// Cache of parsed rows keyed by the ID parsed from each row; GetKarmaById adds one row at a
	/// time and nothing in this class clears it.
	/// </summary>
	private Dictionary<uint, KarmaBase> allItems = new Dictionary<uint, KarmaBase>();
    public KarmaConfig(string name) : base(name) { tableIndex = "ID"; }
    /// <summary>
    /// Returns true without parsing; rows are read from the database on demand by GetKarmaById
    /// instead.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
	    return true;
    }
    /// <summary>
    /// Id 0 returns null without a query. On a cache miss, a null reader, an empty result or any
    /// exception while parsing logs an error and returns null without caching anything, so the next
    /// call for that id queries again.
    /// </summary>
    public KarmaBase GetKarmaById(uint id)
    {
        if (id == 0)
        {
            return null;
        }
		if(!allItems.ContainsKey(id)) {
			// The key column name is Base64-encoded to match how the columns are stored, and the
			// id is formatted into the SQL text as a double-quoted value.
			SqliteDataReader reader = ServerData.Instance.DB.Command(
			    string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), id));
			if (reader == null)
	        {
	            Debug.LogError(configName + " not found! ID: " + id);
	            return null;
	        }
	        if (reader.HasRows == false)
	        {
	            Debug.LogError(configName + " not found! ID: " + id);
	            return null;
			}
			try {
				// Only the first matching row is read; any further rows with the same ID are
				// ignored.
				if(reader.Read())
				{
					// The name-to-ordinal map is built from the first row this instance ever reads
					// and is reused afterwards, so every query must return the same column layout.
					InitColumnNameToIndexDict(reader);
					KarmaBase oneItem = new KarmaBase();
						// Each numeric cell is read as a string and passed to UInt32.Parse; an
						// empty, negative or non-numeric cell throws into the catch below, and the
						// row is not cached.
						oneItem.Id = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["ID"]));
						oneItem.objType = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["对象类型"]));
						oneItem.objId = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["对象ID"]));
						oneItem.effectType = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["效果类型"]));
						oneItem.effectProbability = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["效果触发概率"]));
						oneItem.effectPropType = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["效果属性类型"]));
						oneItem.effectPropVal = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["效果属性值"]));
						oneItem.attackPowerRatio = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["效果出击威力率"]));
						// The cell holds a text key that LanguageManager resolves here, so the
						// cache keeps the resolved text, not the key.
						oneItem.karmaName = LanguageManager.Instance.GetTextById(reader.GetString(columnNameToIndexDict["缘分名称"]));
					// The cache key is the ID parsed from the row, while the return below looks up
					// the requested id, so the two values must be equal.
					allItems.Add(oneItem.Id, oneItem);
				}
				reader.Close();
			} catch (System.Exception except) {
				Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + except.ToString());
				return null;
			}
		}
		return allItems[id];
	}
    /// <summary>
    /// Runs only while the map is null, recording each plain name with the ordinal of its
    /// Base64-encoded column; later readers reuse these ordinals.
    /// </summary>
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null) {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("对象类型", reader.GetOrdinal(Utility.Base64Encode("对象类型")));
            columnNameToIndexDict.Add("对象ID", reader.GetOrdinal(Utility.Base64Encode("对象ID")));
            columnNameToIndexDict.Add("效果类型", reader.GetOrdinal(Utility.Base64Encode("效果类型")));
            columnNameToIndexDict.Add("效果触发概率", reader.GetOrdinal(Utility.Base64Encode("效果触发概率")));
            columnNameToIndexDict.Add("效果属性类型", reader.GetOrdinal(Utility.Base64Encode("效果属性类型")));
            columnNameToIndexDict.Add("效果属性值", reader.GetOrdinal(Utility.Base64Encode("效果属性值")));
            columnNameToIndexDict.Add("效果出击威力率", reader.GetOrdinal(Utility.Base64Encode("效果出击威力率")));
            columnNameToIndexDict.Add("缘分名称", reader.GetOrdinal(Utility.Base64Encode("缘分名称")));
        }
    }
}

/// <summary>
/// Keeps one whole text in a one-row, one-column table that AddTextToCurrentLanguage reads back.
/// </summary>
public class LangTextConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Set by CreateDBTableWithText before its db check and overwritten by AddTextToCurrentLanguage
    /// with the stored value.
    /// </summary>
    private string langText;
    public LangTextConfig(string name) : base(name) {}
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }
    /// <summary>
    /// Rebuilds the table from scratch: it drops the table, recreates it with one CHAR column named
    /// content and inserts the entire text as a single row. nowPercent goes from 0 to 1 around the
    /// work. Returns false only when db is null.
    /// </summary>
    public override bool CreateDBTableWithText(DbAccess db, string text)
    {
	    langText = text;
        if (db == null)
        {
            Debug.LogError("DBAccess not found!");
            return false;
        }
        string[] columns = new string[1];
        columns[0] = "content";
        string[] columnsType = new string[columns.Length];
        for (int i = 0; i < columns.Length; ++i)
        {
            columnsType[i] = "CHAR";
        }
        nowPercent = 0;
        // BEGIN and COMMIT put the drop, create and insert into one transaction, so the rebuild is
        // applied as a unit.
        db.Command("BEGIN");
        db.DropTable(configName);
        db.CreateTable(configName, columns, columnsType);
		string[] vals = new string[1];
		vals[0] = text;
		// Doubles every single quote and wraps the value in single quotes to form a SQL string
		// literal; for example, it's becomes 'it''s'.
		vals[0] = "'" + vals[0].Replace("'", "''") + "'";
        SqliteDataReader reader = db.InsertInto(configName, vals);
        reader.Close();
        db.Command("COMMIT");
        nowPercent = 1;
	    return true;
	}
    /// <summary>
    /// Depends on CreateDBTableWithText having filled the table. It reads column 0 of the first row
    /// and passes that text to LanguageManager. A null reader, an empty table or any exception
    /// returns quietly, without logging.
    /// </summary>
    public void AddTextToCurrentLanguage()
    {
        SqliteDataReader reader = ServerData.Instance.DB.Command(
            string.Format("SELECT * FROM {0}", configName));
        if (reader == null)
        {
            return;
        }
        if (reader.HasRows == false)
        {
            return;
		}
		try {
			if(reader.Read())
			{
			    langText = reader.GetString(0);
                LanguageManager.Instance.AddTextToCurrent(langText);
            }
			reader.Close();
        } catch (System.Exception) {
        }
    }
}

/// <summary>
/// Maps a dungeon id to a loot id, querying one row per dungeon id on first request.
/// </summary>
public class LastDungeonConfig : QuadeNoConfigBase
{
    private Dictionary<uint, uint> allItems = new Dictionary<uint, uint>();
    public LastDungeonConfig(string name) : base(name) { tableIndex = "DungeonId"; }
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }
    /// <summary>
    /// Returns 0 for dungeon 0, a null reader, no matching row or any exception, and only the
    /// exception path logs. A found value is cached under the requested dungeonId through the
    /// indexer.
    /// </summary>
    public uint GetLootIdByDungeonId(uint dungeonId)
    {
        if (dungeonId == 0)
        {
            return 0;
        }
        if (!allItems.ContainsKey(dungeonId))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(
                string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), dungeonId));
            if (reader == null)
            {
                return 0;
            }
            if (reader.HasRows == false)
            {
                return 0;
            }
            try {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    // A LootId cell that fails to parse throws into the catch, which returns 0
                    // without caching.
                    uint lootId = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["LootId"]));
                    allItems[dungeonId] = lootId;
                }
                reader.Close();
            }
            catch (System.Exception exc)
            {
                Debug.LogError(exc.ToString());
                return 0;
            }
        }
        return allItems[dungeonId];
    }
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string,int>();
            columnNameToIndexDict.Add("DungeonId", reader.GetOrdinal(Utility.Base64Encode("DungeonId")));
            columnNameToIndexDict.Add("LootId", reader.GetOrdinal(Utility.Base64Encode("LootId")));
        }
    }
}

/// <summary>
/// One parsed row of the level table, created by LevelConfig.GetAllData.
/// </summary>
public class LevelTemplate
{
    public uint level;
    public uint maxFighter;//最大上阵侠客数
    public uint maxElementFighter;//最大助阵侠客数
    public uint maxSkillSlotNum;
    public uint lootID;
}

/// <summary>
/// 全局默认等级配置
/// </summary>
public class LevelConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Every level row, keyed by level. GetAllData fills it in one pass and uses a nonzero Count as
    /// its already-loaded flag.
    /// </summary>
    private Dictionary<uint, LevelTemplate> allItems = new Dictionary<uint, LevelTemplate>();
    /// <summary>
    /// Maps a fighter count to the level of the row where that count first raised the running
    /// maximum. Counts that never raise the maximum get no key.
    /// </summary>
    private Dictionary<uint, uint> fighterMaxNumUnlockLevel = new Dictionary<uint, uint>();//pos, fighterpos
    private Dictionary<uint, uint> elementMaxNumUnlockLevel = new Dictionary<uint, uint>();//pos, elementpos

    /// <summary>
    /// Entry n-1 holds the lowest level whose row opens exactly n skill slots; 0 means no row has
    /// that count.
    /// </summary>
    private uint[] skillSlotNum = new uint[Consts.MAX_SKILL_SLOT_NUM];//SlotId, level
    public LevelConfig(string name) : base(name) { tableIndex = "等级"; }
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }
    /// <summary>
    /// Level 0, and any level absent from the table, logs an error and returns null. Otherwise it
    /// returns the cached template object itself, so changes a caller makes to it are seen by every
    /// later caller.
    /// </summary>
    public LevelTemplate GetLevelTemplateByLevel(uint level)
    {
        if(level == 0)
        {
            Debug.LogError("Input level is 0!!!");
            return null;
        }
        GetAllData();
        if( !allItems.ContainsKey(level) )
        {
            Debug.LogError("Level not found: " + level);
            return null;
        }
        return allItems[level];
    }

    /// <summary>
    /// 根据SkillSlot找出它的开放等级
    /// </summary>
    /// <param name="slotId"></param>
    public uint GetOpenLevelBySkillSlotId(uint slotId)
    {
        // Slots at or past MAX_SKILL_SLOT_NUM return 0. Slots that no level opens also return 0.
        // GetAllData loads the table first if no method of this class has loaded it yet.
        GetAllData();
        // slotId is zero-based: slot 0 reads the entry filled by rows with maxSkillSlotNum 1. For
        // example, rows (level 1, 1 slot), (level 5, 2 slots) and (level 8, 2 slots) give [1, 5,
        // 0, ...], so slotId 1 returns 5.
        if(slotId < Consts.MAX_SKILL_SLOT_NUM)
        {
            return this.skillSlotNum[slotId];
        }
        return 0;
    }


    /// <summary>
    /// Scans allItems.Keys in the dictionary's enumeration order and returns the first level whose
    /// maxFighter is greater than nowMaxFighter, or 0 if no level has more. The result is the
    /// lowest such level only when that order is ascending by level.
    /// </summary>
    public uint GetNextMinLevelWithAddFighter(uint nowMaxFighter)
    {
        GetAllData();
        uint result = 0;
        
        foreach( uint tmpLevel in allItems.Keys )
        {
            if(allItems[tmpLevel].maxFighter > nowMaxFighter )
            {
                result = tmpLevel;
                break;
            }
        }        
        return result;
    }

    /// <summary>
    /// Controller需要知道几级开放更多侠客位置
    /// </summary>
    public uint GetFighterMaxNumUnlockLevel(uint fighterPos)
    {
        GetAllData();
        // fighterPos must be a count that raised the running maximum during loading. If maxFighter
        // jumps from 2 to 4, there is no key 3, so asking for 3 logs an error and returns 0.
        if( !fighterMaxNumUnlockLevel.ContainsKey(fighterPos) )
        {
            Debug.LogError("Fighter pos not found: " + fighterPos);
            return 0;
        }
        return fighterMaxNumUnlockLevel[fighterPos];
    }

    public uint GetElementMaxNumUnlockLevel(uint elementPos)
    {
        GetAllData();
        // Same lookup against the element map, with the same result of 0 for counts the loader
        // never recorded.
        if (!elementMaxNumUnlockLevel.ContainsKey(elementPos))
        {
            Debug.LogError("Fighter pos not found: " + elementPos);
            return 0;
        }
        return elementMaxNumUnlockLevel[elementPos];
    }
    
    /// <summary>
    /// Loads every row once. If the query fails, the table is empty, or the first row throws before
    /// anything is stored, allItems stays empty and the next public call tries again. A later
    /// exception keeps the rows already stored, and the nonzero Count then stops any reload.
    /// </summary>
    private void GetAllData()
    {	
		if(allItems.Count != 0)
			return;
			
        SqliteDataReader reader = ServerData.Instance.DB.Command(
            string.Format("SELECT * FROM {0}",configName));
        if (reader == null)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (reader.HasRows == false)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
		try {
            // Running maxima over rows in read order. Rows (level 1, 2 fighters), (level 2, 2
            // fighters) and (level 3, 4 fighters) give fighterMaxNumUnlockLevel {2: 1, 4: 3}, so
            // these maps assume the rows arrive in ascending level order.
            uint maxNum = 0;
            uint elementMaxNum = 0;
            while (reader.Read()) {
                InitColumnNameToIndexDict(reader);
                LevelTemplate oneItem = new LevelTemplate();
                oneItem.level = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["等级"]));
                oneItem.maxFighter = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["最大上阵侠客数"]));
                oneItem.maxElementFighter = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["最大助阵侠客数"]));
                oneItem.maxSkillSlotNum = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["技能槽开放数目"]));
                oneItem.lootID = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["lootId"]));
                if(oneItem.maxFighter > maxNum)
                {
                    maxNum = oneItem.maxFighter;
                    fighterMaxNumUnlockLevel[maxNum] = oneItem.level;
                }
                if (oneItem.maxElementFighter > elementMaxNum) {
                    elementMaxNum = oneItem.maxElementFighter;
                    elementMaxNumUnlockLevel[elementMaxNum] = oneItem.level;
                }
                // The indexer lets a repeated level overwrite the earlier template instead of
                // throwing.
                allItems[oneItem.level] = oneItem;
                // Skips counts of 0 or above MAX_SKILL_SLOT_NUM so that maxSkillSlotNum-1 stays a
                // valid index; with uint, 0-1 would wrap to 4294967295.
                if( oneItem.maxSkillSlotNum > 0 && oneItem.maxSkillSlotNum <= Consts.MAX_SKILL_SLOT_NUM)
                {
                    // Taking the minimum makes each slot entry independent of row order, unlike
                    // the two fighter maps above.
                    if(skillSlotNum[oneItem.maxSkillSlotNum-1] == 0 
                        || skillSlotNum[oneItem.maxSkillSlotNum - 1] > oneItem.level )
                    {//要找出最小level
                        skillSlotNum[oneItem.maxSkillSlotNum - 1] = oneItem.level;
                    }
                    
                }               
		    }
			reader.Close();

		} catch (System.Exception except) {
            Debug.LogError(configName + " not found! Exception: " + except.ToString());
		}
	}
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null) {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("最大上阵侠客数", reader.GetOrdinal(Utility.Base64Encode("最大上阵侠客数")));
            columnNameToIndexDict.Add("最大助阵侠客数", reader.GetOrdinal(Utility.Base64Encode("最大助阵侠客数")));
            columnNameToIndexDict.Add("技能槽开放数目", reader.GetOrdinal(Utility.Base64Encode("技能槽开放数目")));
            columnNameToIndexDict.Add("lootId", reader.GetOrdinal(Utility.Base64Encode("lootId")));
        }
    }
}

/// <summary>
/// Tips for one level. currentTips and nextTips hold MiniJSON's decoded value cast to ArrayList.
/// </summary>
public class LevelUpTipBase
{
    public uint level;
    public ArrayList currentTips;
    public ArrayList nextTips;
    public uint nextTipLevel;
}

public class LevelUpTipConfig : QuadeNoConfigBase
{
    private Dictionary<uint, LevelUpTipBase> allItems = new Dictionary<uint, LevelUpTipBase>();
    public LevelUpTipConfig(string name) : base(name) { tableIndex = "等级"; }
    public override bool LoadConfigFromText(string text)
    {
        // This reader parses the text through FxConfig and fills allItems directly, after clearing
        // it. A row that fails to parse, fails the cast or repeats a level (Add throws on a
        // duplicate) is logged and skipped, and the remaining rows still load. Returns false only
        // when FxConfig rejects the text.
        allItems.Clear();
        FxConfig tmpConfig = new FxConfig();
        if (tmpConfig.LoadConfigFromText(text) == false)
        {
            return false;
        }
        for (int i = 0; i < tmpConfig.GetCount(); ++i)
        {
            try {
                LevelUpTipBase oneItem = new LevelUpTipBase();
                oneItem.level = System.UInt32.Parse(tmpConfig.GetString(i, "等级"));
                // A null decode result casts to a null ArrayList without throwing, so these lists
                // can be null.
                oneItem.currentTips  = (ArrayList)MiniJSON.jsonDecode(tmpConfig.GetString(i, "当前等级功能"));
                oneItem.nextTips = (ArrayList)MiniJSON.jsonDecode(tmpConfig.GetString(i, "期待点"));
                oneItem.nextTipLevel = System.UInt32.Parse(tmpConfig.GetString(i, "参数"));

                allItems.Add(oneItem.level, oneItem);
            } catch (System.Exception ex) {
                Debug.LogError(ex);
            }
        }
        return true;
    }
    /// <summary>
    /// Serves entries that LoadConfigFromText already filled, and otherwise queries the one row for
    /// id by tableIndex. Id 0 returns null silently; a null reader, no row or an exception logs an
    /// error and returns null.
    /// </summary>
    public LevelUpTipBase GetLevelUpTipByLevel(uint id)
    {
        if (id == 0)
        {
            return null;
        }
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(
                string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
            if (reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            if (reader.HasRows == false)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            try {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    LevelUpTipBase oneItem = new LevelUpTipBase();
                    oneItem.level = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["等级"]));
                    oneItem.currentTips = (ArrayList)MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["当前等级功能"]));
                    oneItem.nextTips = (ArrayList)MiniJSON.jsonDecode(reader.GetString(columnNameToIndexDict["期待点"]));
                    oneItem.nextTipLevel = System.UInt32.Parse(reader.GetString(columnNameToIndexDict["参数"]));
                    // Cached under the parsed level, while the return below reads by the requested
                    // id, so the two must be equal.
                    allItems[oneItem.level] = oneItem;
                }
                reader.Close();
            }
            catch (System.Exception except)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + except.ToString());
                return null;
            }
        }
        return allItems[id];
    }
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("当前等级功能", reader.GetOrdinal(Utility.Base64Encode("当前等级功能")));
            columnNameToIndexDict.Add("期待点", reader.GetOrdinal(Utility.Base64Encode("期待点")));
            columnNameToIndexDict.Add("参数", reader.GetOrdinal(Utility.Base64Encode("参数")));
        }
    }
}

public class LocalPushBase
{
    public int id;
    public int m_hour;
    public int m_minute;
    public string stringId;
    public int pushTimes;
    public int interval;
    public int week;
    public int state;
    public int lvLimit;
}

public class LocalPushConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Every row of the push table in read order, loaded once by GetAllDBData.
    /// </summary>
    private List<LocalPushBase> allItems = new List<LocalPushBase>();
    public LocalPushConfig(string name) : base(name) { tableIndex = "ID"; }
    /// <summary>
    /// Returns false and parses nothing; push rows come only from the database.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return false;
    }
    /// <summary>
    /// Loads on the first call and returns the cached list itself, so a caller that edits it
    /// changes the cache. If loading left the list empty, the next call tries again.
    /// </summary>
    public List<LocalPushBase> GetAllLocalPush()
    {
        if( allItems.Count == 0 )
        {
            GetAllDBData();
        }
        return allItems;
    }

    private void GetAllDBData()
    {
        if (allItems.Count == 0)
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(
                string.Format("SELECT * FROM {0}", configName));
            if (reader == null)
            {
                Debug.LogError(configName + " not found!");
                return;
            }
            if (reader.HasRows == false)
            {
                Debug.LogError(configName + " not found!");
                return;
            }
            try {
                // Rows added before an exception stay in the list; the partial list is returned
                // and, being non-empty, is not reloaded.
                while (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    LocalPushBase oneItem = new LocalPushBase();
                    // These columns use int.Parse, so a negative cell is accepted here, unlike the
                    // UInt32 columns the other readers parse.
                    oneItem.id = int.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    oneItem.m_hour = int.Parse(reader.GetString(columnNameToIndexDict["时"]));
                    oneItem.m_minute = int.Parse(reader.GetString(columnNameToIndexDict["分"]));
                    // Kept as the raw text key, not resolved through LanguageManager.
                    oneItem.stringId = reader.GetString(columnNameToIndexDict["推送内容"]);
                    oneItem.pushTimes = int.Parse(reader.GetString(columnNameToIndexDict["推送次数"]));
                    oneItem.interval = int.Parse(reader.GetString(columnNameToIndexDict["间隔天数"]));
                    oneItem.week = int.Parse(reader.GetString(columnNameToIndexDict["开始星期数"]));
                    oneItem.state = int.Parse(reader.GetString(columnNameToIndexDict["开启状态"]));
                    oneItem.lvLimit = int.Parse(reader.GetString(columnNameToIndexDict["等级限制"]));
                    allItems.Add(oneItem);
                }
                reader.Close();
            }
            catch (System.Exception except)
            {
                Debug.LogError(configName + " not found! Exception: " + except.ToString());
            }
        }
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("时", reader.GetOrdinal(Utility.Base64Encode("时")));
            columnNameToIndexDict.Add("分", reader.GetOrdinal(Utility.Base64Encode("分")));
            columnNameToIndexDict.Add("推送内容", reader.GetOrdinal(Utility.Base64Encode("推送内容")));
            columnNameToIndexDict.Add("推送次数", reader.GetOrdinal(Utility.Base64Encode("推送次数")));
            columnNameToIndexDict.Add("间隔天数", reader.GetOrdinal(Utility.Base64Encode("间隔天数")));
            columnNameToIndexDict.Add("开始星期数", reader.GetOrdinal(Utility.Base64Encode("开始星期数")));
            columnNameToIndexDict.Add("开启状态", reader.GetOrdinal(Utility.Base64Encode("开启状态")));
            columnNameToIndexDict.Add("等级限制", reader.GetOrdinal(Utility.Base64Encode("等级限制")));
        }
    }
}

public class TC
{
    public uint m_ItemId;
    public uint m_Percentage;
    public uint m_Num;
}

public class LootItem
{
    public uint itemId;
    public uint num;
    public uint lootRate;
}

public class LootParam
{
    public uint ParamId;
    public uint num;
    public uint lootRate;
}

public class LootBase
{
    
    public uint id;
    public bool hasRandomItem;
    /// <summary>
    /// Read only by GetFirstItemID, which returns its first entry.
    /// </summary>
    public List<uint> AllItemIDs = new List<uint>();//物品用id存储
    /// <summary>
    /// Item id mapped to a count; GetLootStr lists each nonzero entry.
    /// </summary>
    public Dictionary<uint, uint> allItems = new Dictionary<uint, uint>();//物品用id存储
    /// <summary>
    /// Award type number mapped to a count; GetLootStr casts the key to data.EParamAwardType and
    /// uses its name as a language key.
    /// </summary>
    public Dictionary<uint, uint>  allPrograms = new Dictionary<uint, uint>();
   
    /// <summary>
    /// TC1，有概率的连续物品
    /// </summary>
    public List<TC> m_ListTC1 = new List<TC>();
    /// <summary>
    /// 有概率掉落物品
    /// </summary>
    public List<LootItem> allLootItemWithRate = new List<LootItem>();
    public List<LootParam> allLootParamWithRate = new List<LootParam>();
    /// <summary>
    /// Builds one "nameXcount" entry per award and then per item, appending intervalStr after each,
    /// and finally strips the last separator. With one award of count 100, one item of count 2 and
    /// intervalStr ", ", the result is "&lt;award&gt;X100, &lt;item&gt;X2". Zero counts and award
    /// type 13 are left out, and so are item ids that ConfigInstance returns null for.
    /// </summary>
    public string GetLootStr(string intervalStr)
    {
        string tmpStr = string.Empty;
        
        foreach(uint tmpType in allPrograms.Keys)
        {
            if (allPrograms[tmpType] != 0 && tmpType != 13) {
                tmpStr += LanguageManager.Instance.GetTextById(((data.EParamAwardType)tmpType).ToString()) + "X" + allPrograms[tmpType]
                + intervalStr;
            }
        }

        foreach (uint itemId in allItems.Keys)
        {
            ItemBase tmp = ConfigInstance.Instance().GetItem(itemId);
            if (tmp == null)
                continue;
            if (allItems[itemId] != 0)
            {
                // Items of type 31 get an extra localized suffix between the name and the count.
                if (tmp.ItemType == 31)
                {
                    tmpStr += Utility.GetStringFromUnicode(tmp.m_ItemName) + LanguageManager.Instance.GetTextById("bag.warrior.soul") + "X" + allItems[itemId]
                        + intervalStr;
                }
                else
                {
                    tmpStr += Utility.GetStringFromUnicode(tmp.m_ItemName) + "X" + allItems[itemId]
                        + intervalStr;
                }
            }
        }
        // Removes the separator appended after the last entry. When nothing was appended and
        // intervalStr is non-empty, the length test fails and the empty string is returned
        // unchanged.
        if (tmpStr.Length >= intervalStr.Length)
            tmpStr = tmpStr.Substring(0, tmpStr.Length - intervalStr.Length);
        return tmpStr;
    }

    /// <summary>
    /// 0 is returned for an empty list, so 0 also stands for no item.
    /// </summary>
    public uint GetFirstItemID()
    {
        if (AllItemIDs.Count > 0)
            return AllItemIDs[0];
        return 0;
    }

}
