/*
 * Keeps pack entries by name, each with an iOS path, an Android path and a version, filled from
 * config text, by a one-row database query on a cache miss, or by a full table read.
 * GetU3dPackByName and GetAllU3dPack share allItems. gotAllItem is set only after a full read
 * succeeds and makes later full reads return the cache at once. The full read never replaces an
 * entry already cached.
 */
using System;
using System.Collections.Generic;

public class U3dPack
{
	public string packName;
	public string iosPackFilePath;
	public string androidPackFilePath;
	public int version;
}

public class U3dPackConfig : QuadeNo.QuadeNoConfigBase
{
	bool gotAllItem = false;
	Dictionary<string, U3dPack> allItems = new Dictionary<string, U3dPack>();
	
	public U3dPackConfig(string name)
		: base(name)
	{
		tableIndex = "packName";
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
			U3dPack item = new U3dPack();
			
			item.packName = config.GetString(i, "packName");
			// The packFilePath column feeds the iOS path.
			item.iosPackFilePath = config.GetString(i, "packFilePath");
			item.androidPackFilePath = config.GetString(i, "androidPath");
			item.version = int.Parse(config.GetString(i, "version"));
			
			// Add throws if a packName repeats in the text.
			allItems.Add(item.packName, item);
		}
		
		return true;
	}
	
	public U3dPack GetU3dPackByName(string name)
	{
		if (!allItems.ContainsKey(name))
		{
			// Matches on the Base64-encoded packName column; doubling any double quote in the name
			// keeps it inside the quoted value.
			Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), name.Replace("\"", "\"\"")));
			if (reader == null)
			{
				UnityEngine.Debug.LogError (configName + " not found! ID: " + name);
				return null;
			}
			if(reader.HasRows == false)
			{
				UnityEngine.Debug.LogError (configName + " not found! ID: " + name);
				return null;
			}
			
			try
			{
				if(reader.Read())
				{
					InitColumnNameToIndexDict(reader);
					
					U3dPack item = new U3dPack();
					item.packName = reader.GetString(columnNameToIndexDict["packName"]);
					item.iosPackFilePath = reader.GetString(columnNameToIndexDict["packFilePath"]);
					item.androidPackFilePath = reader.GetString(columnNameToIndexDict["androidPath"]);
					item.version = int.Parse(reader.GetString(columnNameToIndexDict["version"]));
					
					// Only the first matching row is read, and it is cached under its own
					// packName.
					allItems[item.packName] = item;
				}
				reader.Close();
			}
			catch(Exception ex)
			{
				UnityEngine.Debug.LogError (configName + " not found! ID: " + name + ". Exception: " + ex.ToString ());
				return null;
			}
		}
		
		return allItems[name];
	}
	
	public Dictionary<string, U3dPack> GetAllU3dPack()
	{
		if (gotAllItem)
		{
			return allItems;
		}

		Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0}", configName));
		if (reader == null)
		{
			UnityEngine.Debug.LogError (configName + " not found!");
			return null;
		}
		if(reader.HasRows == false)
		{
			// An empty table returns the cache without setting gotAllItem, so the next call reads
			// again.
			return allItems;
		}
		
		try
		{
			while(reader.Read())
			{
				InitColumnNameToIndexDict(reader);
				
				U3dPack item = new U3dPack();
				item.packName = reader.GetString(columnNameToIndexDict["packName"]);
				// Rows already cached, from text or single lookups, are kept as they are, and
				// their remaining columns are not parsed.
				if(allItems.ContainsKey(item.packName))
				{
					continue;
				}
				
				item.iosPackFilePath = reader.GetString(columnNameToIndexDict["packFilePath"]);
				item.androidPackFilePath = reader.GetString(columnNameToIndexDict["androidPath"]);
				item.version = int.Parse(reader.GetString(columnNameToIndexDict["version"]));
				
				allItems[item.packName] = item;
			}
			reader.Close();
		}
		catch(Exception ex)
		{
			UnityEngine.Debug.LogError ("Get all u3dpack Exception: " + ex.ToString ());
			// Returns null, though rows read before the failure stay in allItems and gotAllItem
			// stays false.
			return null;
		}

		gotAllItem = true;
		return allItems;
	}
	
	override protected void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		if(columnNameToIndexDict == null)
		{		
			columnNameToIndexDict = new Dictionary<string, int>();
			// Ordinals come from the first reader seen; both queries select every column of the
			// same table.
			columnNameToIndexDict.Add("packName", reader.GetOrdinal(Utility.Base64Encode("packName")));
			columnNameToIndexDict.Add("packFilePath", reader.GetOrdinal(Utility.Base64Encode("packFilePath")));
			columnNameToIndexDict.Add("androidPath", reader.GetOrdinal(Utility.Base64Encode("androidPath")));
			columnNameToIndexDict.Add("version", reader.GetOrdinal(Utility.Base64Encode("version")));
		}
	}
}
