/*
 * Reads fight animation rows from the SQLite table named by configName and keeps them as
 * FightAnimaBase objects keyed by ID. GetFightAnimaById queries one row on a cache miss, and
 * GetAllFightAnim reads every row once. Both write into the same allItems dictionary, so rows
 * loaded by one are visible to the other. Column names in the table are stored Base64-encoded.
 * InitColumnNameToIndexDict maps each plain name to its ordinal on the first reader it sees, and
 * both lookups reuse those ordinals afterwards. LoadConfigFromText does no work and returns true.
 */
using System.Collections.Generic;

public class FightAnimaConfig: QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// Cache shared by both lookups; in this class entries are only added or overwritten, never
	/// removed.
	/// </summary>
	private Dictionary<uint, FightAnimaBase> allItems = new Dictionary<uint, FightAnimaBase>();
	/// <summary>
	/// Set only after GetAllFightAnim has read the whole table without an exception; single-ID
	/// lookups never set it.
	/// </summary>
	private bool allItemsLoaded = false;
	public FightAnimaConfig(string name):base(name)
	{
		// This plain name is Base64-encoded before use in the WHERE clause of GetFightAnimaById.
		this.tableIndex = "ID";
	}
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}
	public FightAnimaBase GetFightAnimaById(uint id)
	{
		// An ID of 0 returns null without touching the cache or the database.
		if(id == 0)
		{
			return null;
		}
		if(!this.allItems.ContainsKey(id))
		{
			// On a cache miss, the query matches the Base64 form of tableIndex against the id as a
			// quoted string, which fits the CHAR columns that CreateDBTableWithText creates.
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
					FightAnimaBase templ = new FightAnimaBase();
					// uint.Parse throws on empty or non-numeric cells; the catch below logs and
					// returns null, so this id stays uncached and a later call queries again.
					templ.m_ID = uint.Parse(r.GetString(this.columnNameToIndexDict["ID"]));
					templ.m_Job = uint.Parse(r.GetString(this.columnNameToIndexDict["职业"]));
					templ.m_Gender = uint.Parse(r.GetString(this.columnNameToIndexDict["性别"]));
					// PrefabPath alone goes through Utility.GetStringFromUnicode; the other text
					// columns are stored exactly as read.
					templ.m_PrefabPath = Utility.GetStringFromUnicode(r.GetString(this.columnNameToIndexDict["PrefabPath"]));
					templ.m_AttackEffect = r.GetString(this.columnNameToIndexDict["普攻特效"]);
					templ.m_WarriorType = uint.Parse(r.GetString(this.columnNameToIndexDict["侠客类别"]));
					templ.m_AttackClip = r.GetString(this.columnNameToIndexDict["普攻音效"]);
					templ.m_AttackedClip = r.GetString(this.columnNameToIndexDict["受击音效"]);
					templ.m_BorthClip = r.GetString(this.columnNameToIndexDict["出生语音"]);
					templ.m_ImageAtlasPath = r.GetString(this.columnNameToIndexDict["图片形象AtlasPath"]);
					templ.m_ImageSpriteName = r.GetString(this.columnNameToIndexDict["图片形象SpriteName"]);
					// Keyed by the parsed row ID, which equals the requested id because the query
					// filtered on it.
					this.allItems[templ.m_ID] = templ;
				}
				r.Close();
			}
			catch (System.Exception e) 
			{
				UnityEngine.Debug.LogError(this.configName + " not found! ID: " + id + ". Exception: " + e.ToString());
				return null;
			}
		}
		return this.allItems[id];
	}

	/// <summary>
	/// Loads the whole table until one full load has succeeded, even if single IDs were already
	/// cached by GetFightAnimaById; later calls return the cached rows.
	/// </summary>
	public Dictionary<uint, FightAnimaBase> GetAllFightAnim()
	{
		if(!this.allItemsLoaded)
		{
			// Rows already cached by ID are replaced with new objects, so references handed out
			// earlier are no longer the ones held in the dictionary.
			Mono.Data.Sqlite.SqliteDataReader r = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}",this.configName));
			if(null == r)
			{
				UnityEngine.Debug.LogError(this.configName + " not found!");
				return null;
			}
			try
			{
				while(r.Read())
				{
					InitColumnNameToIndexDict(r);
					FightAnimaBase templ = new FightAnimaBase();
					templ.m_ID = uint.Parse(r.GetString(this.columnNameToIndexDict["ID"]));
					templ.m_Job = uint.Parse(r.GetString(this.columnNameToIndexDict["职业"]));
					templ.m_Gender = uint.Parse(r.GetString(this.columnNameToIndexDict["性别"]));
					templ.m_PrefabPath = Utility.GetStringFromUnicode(r.GetString(this.columnNameToIndexDict["PrefabPath"]));
					templ.m_AttackEffect = r.GetString(this.columnNameToIndexDict["普攻特效"]);
					templ.m_WarriorType = uint.Parse(r.GetString(this.columnNameToIndexDict["侠客类别"]));
					templ.m_AttackClip = r.GetString(this.columnNameToIndexDict["普攻音效"]);
					templ.m_AttackedClip = r.GetString(this.columnNameToIndexDict["受击音效"]);
					templ.m_BorthClip = r.GetString(this.columnNameToIndexDict["出生语音"]);
					templ.m_ImageAtlasPath = r.GetString(this.columnNameToIndexDict["图片形象AtlasPath"]);
					templ.m_ImageSpriteName = r.GetString(this.columnNameToIndexDict["图片形象SpriteName"]);
					this.allItems[templ.m_ID] = templ;
				}
				r.Close();
				// Set only after the loop ends. A failure mid-table leaves the flag false and the
				// next call re-reads everything, while rows parsed before the failure stay cached.
				this.allItemsLoaded = true;
			}
			catch(System.Exception e)
			{
				UnityEngine.Debug.LogError(this.configName + " not found!" + e.ToString());
				return null;
			}
		}
		// Returns the live dictionary, so changes made by a caller alter the cache.
		return allItems;
	}

	protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		// Runs for every row but builds the map only once; a missing Base64 column makes
		// GetOrdinal throw inside the caller's try block.
		if(null == this.columnNameToIndexDict)
		{
			this.columnNameToIndexDict = new Dictionary<string, int>();
			this.columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			this.columnNameToIndexDict.Add("职业", reader.GetOrdinal(Utility.Base64Encode("职业")));
			this.columnNameToIndexDict.Add("性别", reader.GetOrdinal(Utility.Base64Encode("性别")));
			this.columnNameToIndexDict.Add("PrefabPath", reader.GetOrdinal(Utility.Base64Encode("PrefabPath")));
			this.columnNameToIndexDict.Add("普攻特效", reader.GetOrdinal(Utility.Base64Encode("普攻特效")));
			this.columnNameToIndexDict.Add("普攻音效", reader.GetOrdinal(Utility.Base64Encode("普攻音效")));
			this.columnNameToIndexDict.Add("受击音效", reader.GetOrdinal(Utility.Base64Encode("受击音效")));
			this.columnNameToIndexDict.Add("侠客类别", reader.GetOrdinal(Utility.Base64Encode("侠客类别")));
			this.columnNameToIndexDict.Add("出生语音", reader.GetOrdinal(Utility.Base64Encode("出生语音")));
			this.columnNameToIndexDict.Add("图片形象AtlasPath", reader.GetOrdinal(Utility.Base64Encode("图片形象AtlasPath")));
			this.columnNameToIndexDict.Add("图片形象SpriteName", reader.GetOrdinal(Utility.Base64Encode("图片形象SpriteName")));
		}
	}
}
