/*
 * Holds fight background entries, each an ID with an atlas name and a sprite name, and returns one
 * by ID or at random. Entries come either from tab-separated text through QuadeNo.FxConfig or from
 * the SQLite table named by configName. GetAllData queries the table only while allItems is empty,
 * so text loaded earlier is kept. allItems and allFightBGIDs are filled side by side, and the list
 * gives GetRandomBG an index to draw from. ID 0 and unknown IDs both fall back to a random entry.
 */
using System.Collections.Generic;

public class FightBGTemplate
{
	public uint id;
	public string atlasResName;
	public string spriteName;
}

public class FightBGConfig: QuadeNo.QuadeNoConfigBase
{
	private Dictionary<uint, FightBGTemplate> allItems = new Dictionary<uint, FightBGTemplate>();
	/// <summary>
	/// Appended once per row while allItems overwrites, so an ID repeated in the source appears
	/// twice here and is drawn twice as often.
	/// </summary>
	private List<uint> allFightBGIDs = new List<uint>();
	public FightBGConfig(string name):base(name)
	{
		this.tableIndex = "ID";
	}
	/// <summary>
	/// Fills allItems and allFightBGIDs from text, so GetRandomBG after this path draws from the
	/// loaded IDs.
	/// </summary>
	public override bool LoadConfigFromText(string text)
	{
		QuadeNo.FxConfig config = new QuadeNo.FxConfig();
		if(!config.LoadConfigFromText(text))
		{
			return false;
		}
		// Both collections are cleared together so that the ID list and the dictionary stay in
		// step.
		this.allItems.Clear();
		this.allFightBGIDs.Clear();
		for(int i = 0;i < config.GetCount();i++)
		{
			FightBGTemplate templ = new FightBGTemplate();
			templ.id = uint.Parse(config.GetString(i,"ID"));
			templ.atlasResName = config.GetString(i,"战斗背景atlas");
			templ.spriteName = config.GetString(i,"战斗背景sprite");
			this.allFightBGIDs.Add(templ.id);
			this.allItems[templ.id] = templ;
		}
		return true;
	}

	public FightBGTemplate GetFightBGById(uint id)
	{
		if(id == 0)
		{
			return GetRandomBG();
		}
		// Loads the table on first use; after that, the non-empty allItems skips the query.
		GetAllData();
		if(!this.allItems.ContainsKey(id))
		{
			return GetRandomBG();
		}

		return this.allItems[id];
	}

	public FightBGTemplate GetRandomBG()
	{
		GetAllData();
		System.Random r = new System.Random();
		// Next() is non-negative, so the remainder is a valid index: with 4 IDs and Next() = 10,
		// the index is 10 % 4 = 2.
		int randValIndex = r.Next() % this.allFightBGIDs.Count;
		return this.allItems[this.allFightBGIDs[randValIndex]];
	}

	public void GetAllData()
	{
		// Any non-empty cache, whether filled from text or from an earlier query, stops the
		// reload.
		if(this.allItems.Count != 0)
		{
			return;
		}

		Mono.Data.Sqlite.SqliteDataReader r = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}",this.configName));
		if(null == r)
		{
			UnityEngine.Debug.LogError(this.configName + " not found!");
			return;
		}
		// An empty table leaves allItems empty, so the next call queries again.
		if(!r.HasRows)
		{
			UnityEngine.Debug.LogError(this.configName + " not found!");
			return;
		}
		try
		{
			while(r.Read())
			{
				InitColumnNameToIndexDict(r);
				FightBGTemplate templ = new FightBGTemplate();
				templ.id = uint.Parse(r.GetString(this.columnNameToIndexDict["ID"]));
				templ.atlasResName = r.GetString(this.columnNameToIndexDict["战斗背景atlas"]);
				templ.spriteName = r.GetString(this.columnNameToIndexDict["战斗背景sprite"]);
				this.allFightBGIDs.Add(templ.id);
				this.allItems[templ.id] = templ;
			}
			r.Close();
		}
		catch(System.Exception e)
		{
			// Rows read before a parse failure stay in both collections, and because allItems is
			// then non-empty, later calls do not retry.
			UnityEngine.Debug.LogError(this.configName + " load data error. Exception: "+ e.ToString());
			return;
		}
	}

	protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		if(null == this.columnNameToIndexDict)
		{
			this.columnNameToIndexDict = new Dictionary<string, int>();
			this.columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			this.columnNameToIndexDict.Add("战斗背景atlas", reader.GetOrdinal(Utility.Base64Encode("战斗背景atlas")));
			this.columnNameToIndexDict.Add("战斗背景sprite", reader.GetOrdinal(Utility.Base64Encode("战斗背景sprite")));
		}
	}
}
