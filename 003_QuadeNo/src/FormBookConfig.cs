/*
 * Looks up a formation book by ID in the SQLite table named by configName and caches each
 * FormBookTemplate after its first query. Each row supplies a level and nine value-table IDs, one
 * per position column numbered 1 to 9. These are stored in pos2ValueId under keys 0 to 8.
 * InitColumnNameToIndexDict builds the same nine column names, so the ordinals line up with those
 * reads.
 */
using System.Collections.Generic;

public class FormBookTemplate
{
	public uint id;					//通用基础ID
	public uint bestUseLevel;		//该阵法的建议侠客最低使用等级
	public Dictionary<uint, uint> pos2ValueId = new Dictionary<uint, uint>();
}

public class FormBookConfig: QuadeNo.QuadeNoConfigBase
{
	private Dictionary<uint, FormBookTemplate> allItems = new Dictionary<uint, FormBookTemplate>();
	public FormBookConfig(string name):base(name)
	{
		// The key column here is lowercase "id", and the query below names "id" directly.
		this.tableIndex = "id";
	}
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}
	public FormBookTemplate GetFormBookById(uint id)
	{
		if(id == 0)
		{
			return null;
		}
		if(!this.allItems.ContainsKey(id))
		{
			Mono.Data.Sqlite.SqliteDataReader r = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",this.configName,Utility.Base64Encode("id"),id));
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
				if(r.Read())
				{
					InitColumnNameToIndexDict(r);
					FormBookTemplate templ = new FormBookTemplate();	//临时对象，用于存储数据库中查出来的对象
					templ.id = uint.Parse(r.GetString(this.columnNameToIndexDict["id"]));
					templ.bestUseLevel = uint.Parse(r.GetString(this.columnNameToIndexDict["适配等级"]));
					//读取数值表信息
					for(int i = 0; i < 9; i++)
					{
						// Position keys are zero-based while the column names are one-based: i = 0
						// reads the column with 1 in its name and stores the value under key 0.
						uint formBookValueId = uint.Parse(r.GetString(this.columnNameToIndexDict["阵位" + (i + 1) + "数值表ID"]));
						templ.pos2ValueId[(uint)i] = formBookValueId;
					}
					// Keyed by the parsed id, which equals the requested id because the query
					// filtered on it.
					this.allItems[templ.id] = templ;
				}
				r.Close();
			}
			catch(System.Exception e)
			{
				UnityEngine.Debug.LogError(this.configName + " not found!" + e.ToString());
				return null;
			}
		}
		return this.allItems[id];
	}

	protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		if(null == this.columnNameToIndexDict)
		{
			this.columnNameToIndexDict = new Dictionary<string, int>();
			this.columnNameToIndexDict.Add("id", reader.GetOrdinal(Utility.Base64Encode("id")));
			this.columnNameToIndexDict.Add("适配等级", reader.GetOrdinal(Utility.Base64Encode("适配等级")));
			// All nine position columns must exist; a missing one makes GetOrdinal throw inside
			// the lookup's try block, which logs and returns null.
			for(int i = 0; i < 9; i++)
			{
				this.columnNameToIndexDict.Add("阵位" + (i + 1) + "数值表ID", reader.GetOrdinal(Utility.Base64Encode("阵位" + (i + 1) + "数值表ID")));
			}
		}
	}
}
