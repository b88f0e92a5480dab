/*
 * Maps a buff ID to five rates, each stored under a data.EFightBuffParams key. Rows can be loaded
 * in bulk from tab-separated text through QuadeNo.FxConfig, which clears and refills allItems.
 * They can also be read one at a time from the SQLite table named by configName when
 * GetFightBuffById misses the cache. Both paths read the same five rate columns into the same key
 * set, so an entry looks the same whichever source filled it.
 */
using System.Collections.Generic;

public class FightBuffBase
{
	/// <summary>
	/// Both loaders in FightBuffConfig assign a freshly built dictionary here, replacing this
	/// initial empty one.
	/// </summary>
	public Dictionary<data.EFightBuffParams, uint> allFightBuffVals = new Dictionary<data.EFightBuffParams, uint>();
}

public class FightBuffConfig: QuadeNo.QuadeNoConfigBase
{
	private Dictionary<uint, FightBuffBase> allItems = new Dictionary<uint, FightBuffBase>();
	public FightBuffConfig(string name):base(name)
	{
		this.tableIndex = "ID";
	}
	public override bool LoadConfigFromText(string text)
	{
		QuadeNo.FxConfig config = new QuadeNo.FxConfig();
		// When the text fails to parse, nothing is cleared and the previous entries survive.
		if(!config.LoadConfigFromText(text))
		{
			return false;
		}
		// Clearing happens only after the text parsed; a later row with a duplicate ID overwrites
		// the earlier one.
		this.allItems.Clear();
		for(int i = 0;i < config.GetCount();i++)
		{
			uint id = uint.Parse(config.GetString(i, "ID"));
			Dictionary<data.EFightBuffParams,uint> allBuffParams = new Dictionary<data.EFightBuffParams, uint>();
			// An empty or non-numeric rate cell makes uint.Parse throw out of this method, leaving
			// allItems holding only the rows before it.
			allBuffParams[data.EFightBuffParams.FBP_MAXHP] = uint.Parse(config.GetString(i, "气血率"));
			allBuffParams[data.EFightBuffParams.FBP_OUTER_ATTACK] = uint.Parse(config.GetString(i, "外功率"));
			allBuffParams[data.EFightBuffParams.FBP_INNER_ATTACK] = uint.Parse(config.GetString(i, "内功率"));
			allBuffParams[data.EFightBuffParams.FBP_AGILE] = uint.Parse(config.GetString(i, "轻功率"));
			allBuffParams[data.EFightBuffParams.FBP_VITAL] = uint.Parse(config.GetString(i, "根骨率"));

			this.allItems[id] = new FightBuffBase();
			this .allItems[id].allFightBuffVals = allBuffParams;
		}
		return true;
	}
	
	public FightBuffBase GetFightBuffById(uint id)
	{
		// An ID of 0 returns null without a query.
		if(id == 0)
		{
			return null;
		}
		if(!this.allItems.ContainsKey(id))
		{
			// On a cache miss, the Base64 form of tableIndex is matched against the id as a quoted
			// string.
			Mono.Data.Sqlite.SqliteDataReader r = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",this.configName,Utility.Base64Encode(this.tableIndex),id));
			if(null == r)
			{
				UnityEngine.Debug.LogError(this.configName + " not found! ID: " + id);
				return null;
			}
			if(!r.HasRows)
			{
				UnityEngine.Debug.LogError(this.configName + " not found! ID: " + id);
				return null;
			}
			try
			{
				// Only the first matching row is read.
				if(r.Read())
				{
					InitColumnNameToIndexDict(r);
					Dictionary<data.EFightBuffParams, uint> allBuffParams = new Dictionary<data.EFightBuffParams, uint>();
					allBuffParams[data.EFightBuffParams.FBP_MAXHP] = uint.Parse(r.GetString(this.columnNameToIndexDict["气血率"]));
					allBuffParams[data.EFightBuffParams.FBP_OUTER_ATTACK] = uint.Parse(r.GetString(this.columnNameToIndexDict["外功率"]));
					allBuffParams[data.EFightBuffParams.FBP_INNER_ATTACK] = uint.Parse(r.GetString(this.columnNameToIndexDict["内功率"]));
					allBuffParams[data.EFightBuffParams.FBP_AGILE] = uint.Parse(r.GetString(this.columnNameToIndexDict["轻功率"]));
					allBuffParams[data.EFightBuffParams.FBP_VITAL] = uint.Parse(r.GetString(this.columnNameToIndexDict["根骨率"]));

					// Keyed by the requested id; the row's own ID column is not consulted here.
					this.allItems[id] = new FightBuffBase();
					this.allItems[id].allFightBuffVals = allBuffParams;
				}
				r.Close();
			}
			catch (System.Exception e) 
			{
				// After a failure the id stays uncached, so the next call runs the query again.
				UnityEngine.Debug.LogError(this.configName + " not found! ID: " + id + ". Exception: " + e.ToString());
				return null;
			}
		}
		return this.allItems[id];
	}

	protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		// The ordinal map is built once, from the first reader, and reused for every later row.
		if(null == this.columnNameToIndexDict)
		{
			this.columnNameToIndexDict = new Dictionary<string, int>();
			this.columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			this.columnNameToIndexDict.Add("气血率", reader.GetOrdinal(Utility.Base64Encode("气血率")));
			this.columnNameToIndexDict.Add("外功率", reader.GetOrdinal(Utility.Base64Encode("外功率")));
			this.columnNameToIndexDict.Add("内功率", reader.GetOrdinal(Utility.Base64Encode("内功率")));
			this.columnNameToIndexDict.Add("轻功率", reader.GetOrdinal(Utility.Base64Encode("轻功率")));
			this.columnNameToIndexDict.Add("根骨率", reader.GetOrdinal(Utility.Base64Encode("根骨率")));
		}
	}
}
