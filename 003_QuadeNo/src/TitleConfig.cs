/*
 * Loads title templates keyed by title id, each with a name string id, a condition type and value
 * and a fightableId, from config text or lazily from the SQLite table. The first call to either
 * accessor reads the whole table while allTitleId is empty. The text load never fills that list,
 * so database rows then replace any text entries with the same id. If the read finds no reader or
 * no rows, the list stays empty and every later call queries again.
 */
using System;
using System.Collections.Generic;

public class TitleTemplate
{
	public uint id;
	public string nameStrId;
	public uint condType;
	public uint condParam;
	public uint fightableId;
}

public class TitleConfig : QuadeNo.QuadeNoConfigBase
{
	Dictionary<uint, TitleTemplate> allItems = new Dictionary<uint, TitleTemplate>();
	List<uint> allTitleId = new List<uint>();

	public TitleConfig(string name)
		: base(name)
	{
		tableIndex = "ID";
	}

	public override bool LoadConfigFromText(string text)	
	{
		QuadeNo.FxConfig config = new QuadeNo.FxConfig();
		if (!config.LoadConfigFromText(text))
		{
			return false;
		}

		allItems.Clear();		
		for (int i = 0; i < config.GetCount(); i++)
		{
			TitleTemplate item = new TitleTemplate();

			item.id = uint.Parse(config.GetString(i, "ID"));
			item.nameStrId = config.GetString(i, "名称");
			item.condType = uint.Parse(config.GetString(i, "条件类型"));
			item.condParam = uint.Parse(config.GetString(i, "条件数值"));
			item.fightableId = uint.Parse(config.GetString(i, "增益"));

			// Add throws on an ID that appears twice in the text, and the rows added before it
			// stay in place.
			allItems.Add(item.id, item);
		}
		
		return true;
	}

	public TitleTemplate GetTitleById(uint id)
	{
		GetAllTitleData ();

		// Unknown ids are logged and give null, even after the database read has run.
		if (!allItems.ContainsKey(id))
		{
			UnityEngine.Debug.LogError ("Title id not found: " + id);
			return null;
		}

		return allItems[id];
	}

	public List<uint> GetAllTitleId()
	{
		GetAllTitleData ();

		// Returns the live list in table row order, so callers that change it change the cache.
		return allTitleId;
	}

	void GetAllTitleData()
	{
		if (allTitleId.Count == 0) {
			Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0}", configName));
			if (reader == null)
			{
				UnityEngine.Debug.LogError (configName + " not found!");
				return;
			}
			if(reader.HasRows == false)
			{
				UnityEngine.Debug.LogError (configName + " no record!");
				return;
			}
			
			try
			{				
				while(reader.Read())
				{
					// Called for each row, yet it builds the column map only from the first.
					InitColumnNameToIndexDict(reader);

					TitleTemplate item = new TitleTemplate();
					
					uint id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
					item.id = id;
					item.nameStrId = reader.GetString(columnNameToIndexDict["名称"]);
					item.condType = uint.Parse(reader.GetString(columnNameToIndexDict["条件类型"]));
					item.condParam = uint.Parse(reader.GetString(columnNameToIndexDict["条件数值"]));
					item.fightableId = uint.Parse(reader.GetString(columnNameToIndexDict["增益"]));
					
					// An id already loaded is replaced by the database row.
					allItems[item.id] = item;
					
					allTitleId.Add(id);
				}
				reader.Close();
			}
			catch(Exception ex)
			{
				UnityEngine.Debug.LogError (configName + " search exception! Exception: " + ex.ToString ());
			}


		}
	}

	override protected void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		if(columnNameToIndexDict == null)
		{		
			columnNameToIndexDict = new Dictionary<string, int>();
			// Table columns are named by the Base64 form of each label, so every ordinal is looked
			// up by the encoded name.
			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("条件类型", reader.GetOrdinal(Utility.Base64Encode("条件类型")));
			columnNameToIndexDict.Add("条件数值", reader.GetOrdinal(Utility.Base64Encode("条件数值")));
			columnNameToIndexDict.Add("增益", reader.GetOrdinal(Utility.Base64Encode("增益")));
			columnNameToIndexDict.Add("名称", reader.GetOrdinal(Utility.Base64Encode("名称")));
		}
	}
}
