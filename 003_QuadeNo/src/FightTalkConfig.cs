/*
 * Loads fight dialogue steps grouped by talk ID, where one ID can own several rows. On a cache
 * miss, GetFightTalkById reads every row with that ID and parses each into a FightTalkBase in the
 * order the reader returns them. Which extra columns are read depends on actionType: type 1 keeps
 * a position and a raw parameter string, while types 2 and 3 decode the parameter as a JSON array
 * of positions. The lists are cached in allItems. LoadConfigFromText does no work and returns
 * true.
 */
using System.Collections.Generic;

public class FightTalkBase
{
	public uint id;
	public uint actionType;//0.无动作，1.转场 2.人物入场 3.退场
	public uint fighterId;//阵营
	public uint pos;//动作类型为1时有用，动作后的位置
	public string detailId;//动作类型为1时有用，转场动作参数
	public List<uint> actionPos = new List<uint>();//人物出场动作或者退场
}

public class FightTalkConfig: QuadeNo.QuadeNoConfigBase
{
	/// <summary>
	/// Each talk ID maps to its steps in read order.
	/// </summary>
	private Dictionary<uint,List<FightTalkBase>> allItems = new Dictionary<uint,List<FightTalkBase>>();
	/// <summary>
	/// tableIndex keeps its empty default; GetFightTalkById names the ID column itself.
	/// </summary>
	public FightTalkConfig(string name):base(name)
	{
	}
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}
	public List<FightTalkBase> GetFightTalkById(uint id)
	{
		if(id == 0)
		{
			return null;
		}
		
		if(!this.allItems.ContainsKey(id))
		{
			Mono.Data.Sqlite.SqliteDataReader r = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"",this.configName,Utility.Base64Encode("ID"),id));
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
				// Reads every matching row, not just the first, because one talk ID owns several
				// steps.
				while(r.Read())
				{
					InitColumnNameToIndexDict(r);
					FightTalkBase templ = new FightTalkBase();	
					templ.id = uint.Parse(r.GetString(this.columnNameToIndexDict["ID"]));
					templ.fighterId = uint.Parse(r.GetString(this.columnNameToIndexDict["阵营"]));
					templ.actionType = uint.Parse(r.GetString(this.columnNameToIndexDict["执行动作"]));
					// Any other action type, such as 0, reads neither extra column, leaving pos at
					// 0, detailId null and actionPos empty.
					switch(templ.actionType)
					{
						case (uint)1:
						{
							templ.pos = uint.Parse(r.GetString(this.columnNameToIndexDict["位置"]));
							templ.detailId = r.GetString(this.columnNameToIndexDict["动作参数"]);
							break;
						}
						case (uint)2:
						case (uint)3:
						{
							// Each decoded element is converted with ToString and then uint.Parse,
							// so the array must hold non-negative integers.
							System.Collections.ArrayList allPos = MiniJSON.jsonDecode(r.GetString(this.columnNameToIndexDict["动作参数"])) as System.Collections.ArrayList;
							// A missing or empty position list ends the whole lookup with null.
							if (null == allPos || allPos.Count == 0)
							{
								return null;
							}
							for (int i = 0; i < allPos.Count; i ++)
							{
								templ.actionPos.Add(uint.Parse(allPos[i].ToString()));
							}
							break;
						}
					}
					// Rows are grouped under their own ID column value; the list is created the
					// first time that ID appears.
					if(!this.allItems.ContainsKey(templ.id))
					{
						this.allItems[templ.id] = new List<FightTalkBase>();
					}
					this.allItems[templ.id].Add(templ);
				}
				r.Close();
			}
			catch(System.Exception e) 
			{
				// Parse failures are logged, and the lookup returns null.
				UnityEngine.Debug.LogError(this.configName + " not found! ID: " + id + ". Exception: " + e.ToString());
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
			this.columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			this.columnNameToIndexDict.Add("阵营", reader.GetOrdinal(Utility.Base64Encode("阵营")));
			this.columnNameToIndexDict.Add("位置", reader.GetOrdinal(Utility.Base64Encode("位置")));
			this.columnNameToIndexDict.Add("动作参数", reader.GetOrdinal(Utility.Base64Encode("动作参数")));
			this.columnNameToIndexDict.Add("执行动作", reader.GetOrdinal(Utility.Base64Encode("执行动作")));
		}
	}
}
