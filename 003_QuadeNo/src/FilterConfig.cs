/*
 * Keeps a list of distinct filter strings read from the 文本 column. The list is filled either from
 * tab-separated text through QuadeNo.FxConfig or from the SQLite table named by configName.
 * GetAllFilterStrs queries the table only while the list is empty, so text loaded earlier is kept.
 */
using System.Collections.Generic;

public class FilterConfig : QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// Each string is stored once; Contains keeps duplicates out at the cost of a linear scan per
	/// insert.
	/// </summary>
	List<string> m_filterItems = new List<string> ();

	public FilterConfig(string name)
		: base(name)
	{
	}

	public override bool LoadConfigFromText (string text)
	{
		QuadeNo.FxConfig config = new QuadeNo.FxConfig ();
		if (!config.LoadConfigFromText(text)) 
		{
			return false;		
		}

		m_filterItems.Clear ();		
		for (int i = 0; i < config.GetCount (); i++) 
		{
			string filterStr = config.GetString (i, "文本");
			if (!m_filterItems.Contains(filterStr))
			{
				m_filterItems.Add(filterStr);
			}
		}

		return true;
	}

	public List<string> GetAllFilterStrs()
	{
		GetAllDBData();
		// Returns the live list, so changes made by a caller alter the cache.
		return m_filterItems;
	}

	void GetAllDBData()
	{
		// An empty table leaves the list empty, so the next call queries again. A failure partway
		// keeps the strings read so far, which stops further queries.
		if(m_filterItems.Count == 0)
		{
			Mono.Data.Sqlite.SqliteDataReader r = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}",this.configName));
			if(null == r)
			{
				UnityEngine.Debug.LogError(this.configName + " not found!");
				return;
			}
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
					string filterStr = r.GetString(this.columnNameToIndexDict["文本"]);
					if (!m_filterItems.Contains(filterStr))
					{
						m_filterItems.Add(filterStr);
					}
				}
				r.Close();
			}
			catch(System.Exception  e)
			{
				UnityEngine.Debug.LogError(this.configName + " not found! Exception: " + e.ToString());
				return;
			}
		}
	}

	protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		if (null == this.columnNameToIndexDict) 
		{
			this.columnNameToIndexDict = new Dictionary<string, int>();
			this.columnNameToIndexDict.Add("文本", reader.GetOrdinal(Utility.Base64Encode("文本")));

		}
	}
}
