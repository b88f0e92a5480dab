/*
 * Holds VIP control rules keyed by control, each either OPEN, a feature tied to one VIP level, or
 * PARAM, a value set per VIP level. It groups by level the new-function entries each level brings:
 * every OPEN row at its level, and every PARAM row whose value differs from the level just below.
 * Data comes from config text or lazily from the SQLite table, through a per-control query that
 * fills only allItems or a full scan that fills both maps. Both database paths share allItems, so
 * a control already cached is reused and only extended.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class VIPControlTemplate
{
	public data.EVIPControlType m_VIPControl;//VIP控制权限
	public data.EVIPControlVarType m_VIPControlType;//VIP控制权限类型
	public uint m_VIPLevel;//存储开启和第一次参数的VIPLEVEL
	public string m_VIPDescStringId;//描述图片ID
	/// <summary>
	/// Maps VIP level to parameter, both boxed uints, and is filled only for PARAM controls.
	/// </summary>
	public Hashtable m_VIPParam = new Hashtable();
}

/// <summary>
/// One entry in allNewFunctions, copied from a template at the level of the row that produced it.
/// </summary>
public class VIPControlNewFunction
{
	public data.EVIPControlType m_VIPControl;//VIP控制权限
	public data.EVIPControlVarType m_VIPControlType;//VIP控制权限类型
	public uint m_VIPLevel;
	public uint m_VIPParam;//有参数时保存最新的参数值
	public string m_VIPDescStringId;//描述图片ID
}

public class VIPControlConfig : QuadeNo.QuadeNoConfigBase
{
	Dictionary<data.EVIPControlType, VIPControlTemplate> allItems = new Dictionary<data.EVIPControlType, VIPControlTemplate>();
	Dictionary<uint, List<VIPControlNewFunction>> allNewFunctions = new Dictionary<uint, List<VIPControlNewFunction>>();

	public VIPControlConfig(string name)
		: base(name)
	{
	}

	public override bool LoadConfigFromText(string text)
	{
		QuadeNo.FxConfig config = new QuadeNo.FxConfig();		
		if (!config.LoadConfigFromText(text))
		{
			UnityEngine.Debug.LogError("Load config from text failed! text: " + text);
			return false;
		}

		allItems.Clear();
		allNewFunctions.Clear();

		for (int i = 0; i < config.GetCount(); i++)
		{
			VIPControlTemplate item = new VIPControlTemplate();
			data.EVIPControlType vipCont = (data.EVIPControlType)int.Parse(config.GetString (i, "功能"));
			if(allItems.ContainsKey(vipCont))
			{
				item = allItems[vipCont];
			}
			else
			{
				item = new VIPControlTemplate();
				item.m_VIPControl = vipCont;
				int controlType = int.Parse(config.GetString (i, "类型"));
				// Only types 1 and 2 are accepted; any other aborts the load with false, keeping
				// the controls and entries already added.
				if(controlType != 1 && controlType != 2)
				{
					UnityEngine.Debug.LogError("VIP control type error: " + controlType);
					return false;
				}
				item.m_VIPControlType = (data.EVIPControlVarType)int.Parse(config.GetString (i, "类型"));
				item.m_VIPDescStringId = config.GetString (i, "描述");
				allItems.Add(item.m_VIPControl, item);
			}

			VIPControlNewFunction newFunc = null;
			if(item.m_VIPControlType == data.EVIPControlVarType.OPEN)
			{
				// For OPEN, each row for the control sets the level again, so the last row wins,
				// and each row adds its own entry.
				item.m_VIPLevel = uint.Parse (config.GetString (i, "VIPLevel"));
				newFunc = new VIPControlNewFunction();
				newFunc.m_VIPControl = item.m_VIPControl;
				newFunc.m_VIPControlType = item.m_VIPControlType;
				newFunc.m_VIPLevel = item.m_VIPLevel;
				newFunc.m_VIPDescStringId = item.m_VIPDescStringId;
			}
			else if(item.m_VIPControlType == data.EVIPControlVarType.PARAM)
			{
				uint vipLevel = uint.Parse (config.GetString (i, "VIPLevel"));
				uint param = uint.Parse(config.GetString (i, "参数"));
				item.m_VIPLevel = vipLevel;
				// A repeated level is logged, but its value is still overwritten.
				if(item.m_VIPParam.Contains(vipLevel))
				{
					UnityEngine.Debug.LogError("Param type vip control has been set for level: " + vipLevel + ". VIP control: " + vipCont);
				}
				item.m_VIPParam[vipLevel] = param;
				//这是一个不稳定的匹配方案，策划要先拉低级VIP再拉高级VIP，如果先拉高级VIP则功能描述会丢失
				if(vipLevel >= 1 && item.m_VIPParam.Contains(vipLevel-1))
				{
					// With levels 0, 1 and 2 holding 5, 5 and 8: level 0 has no lower level and
					// level 1 repeats 5, so only level 2 adds an entry, carrying 8.
					uint oldVal = (uint)item.m_VIPParam[vipLevel-1];
					//数值与前一个数值相同则无提示信息
					if(param != oldVal)
					{
						newFunc = new VIPControlNewFunction();
						newFunc.m_VIPControl = item.m_VIPControl;
						newFunc.m_VIPControlType = item.m_VIPControlType;
						newFunc.m_VIPLevel = item.m_VIPLevel;
						newFunc.m_VIPParam = param;
						newFunc.m_VIPDescStringId = item.m_VIPDescStringId;
					}
				}
			}

			if(newFunc != null)
			{
				List<VIPControlNewFunction> list = null;
				// The entry is filed under the current row's level, which item.m_VIPLevel was just
				// set to.
				if(allNewFunctions.ContainsKey(item.m_VIPLevel))
				{
					list = allNewFunctions[item.m_VIPLevel];
				}
				else
				{
					list = new List<VIPControlNewFunction>();
					allNewFunctions[item.m_VIPLevel] = list;
				}
				list.Add(newFunc);
			}
		}

		return true;
	}

	//取指定等级的VIPControl新功能集合
	public List<VIPControlNewFunction> GetVIPNewFunction(uint vipLevel)
	{
		// Gives the live list for that level, or null when the level has no entries.
		GetNewFuncFromDB ();

		if(allNewFunctions.ContainsKey(vipLevel))
		{
			return allNewFunctions[vipLevel];
		}

		return null;
	}

	/// <summary>
	/// Fills vipLevel only on success; it is left untouched when the control is unknown, is 0 or is
	/// not OPEN.
	/// </summary>
	public bool GetOpenFuncVIPLevel(data.EVIPControlType func, ref uint vipLevel)
	{
		VIPControlTemplate t = GetVIPControlTemplateById (func);
		if(t == null)
		{
			return false;
		}
		if (t.m_VIPControlType != data.EVIPControlVarType.OPEN)
		{
			UnityEngine.Debug.LogError("VIP control type is not open!");
			return false;
		}
		vipLevel = t.m_VIPLevel;
		return true;
	}

	/// <summary>
	/// Uses the exact level if it is stored, else the highest stored level below it. With params at
	/// levels 0, 3 and 6, level 5 reads level 3's value, and a level below every stored one returns
	/// false with param untouched.
	/// </summary>
	public bool GetParamFuncParam(data.EVIPControlType func, uint vipLevel, ref uint param)
	{
		VIPControlTemplate t = GetVIPControlTemplateById (func);
		if (t == null)
		{
			return false;
		}
		if (t.m_VIPControlType != data.EVIPControlVarType.PARAM)
		{
			UnityEngine.Debug.LogError("VIP control type is not param!");
			return false;
		}
		if(t.m_VIPParam.Contains(vipLevel) == false)
		{
			List<uint> tmpList = new List<uint>();
			foreach(uint i in t.m_VIPParam.Keys)
			{
				tmpList.Add(i);
			}
			tmpList.Sort(SortByLv);
			for(int i = tmpList.Count-1; i >= 0; i--)
			{
				if(tmpList[i] <= vipLevel)
				{
					param = (uint)t.m_VIPParam[tmpList[i]];
					return true;
				}
			}
			return false;
		}
		param = (uint)t.m_VIPParam[vipLevel];
		return true;
	}

	/// <summary>
	/// The unsigned difference cast to int orders small levels: 3 against 6 gives 4294967293, which
	/// becomes -3.
	/// </summary>
	private int SortByLv(uint a, uint b)
	{
		return (int)(a - b);
	}

	VIPControlTemplate GetVIPControlTemplateById(data.EVIPControlType func)
	{
		uint id = (uint)func;
		// Control value 0 returns null without a query.
		if (id == 0)
		{
			return null;
		}
		
		// Once a control is cached, from text or either database path, no query runs for it.
		if (!allItems.ContainsKey(func))
		{
			Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("功能"), id));
			if (reader == null)
			{
				UnityEngine.Debug.LogError (configName + " not found! ID: " + id);
				return null;
			}
			if(reader.HasRows == false)
			{
				UnityEngine.Debug.LogError (configName + " not found! ID: " + id);
				return null;
			}
			
			try
			{
				// Reads every row of the control. PARAM rows store each level's value, m_VIPLevel
				// ends as the last row's level, and no new-function entries are made here.
				while(reader.Read())
				{
					InitColumnNameToIndexDict(reader);

					VIPControlTemplate item = new VIPControlTemplate();
					data.EVIPControlType vipCont = (data.EVIPControlType)(int.Parse(reader.GetString(columnNameToIndexDict["功能"])));
					if(allItems.ContainsKey(vipCont))
					{
						item = allItems[vipCont];
					}
					else
					{
						item = new VIPControlTemplate();
						item.m_VIPControl = vipCont;
						int controlType = int.Parse(reader.GetString(columnNameToIndexDict["类型"]));
						if(controlType != 1 && controlType != 2)
						{
							UnityEngine.Debug.LogError("VIP control type error: " + controlType);
							return null;
						}
						item.m_VIPControlType = (data.EVIPControlVarType)(int.Parse(reader.GetString(columnNameToIndexDict["类型"])));
						item.m_VIPDescStringId = reader.GetString(columnNameToIndexDict["描述"]);
						allItems.Add(item.m_VIPControl, item);
					}
					item.m_VIPLevel = uint.Parse (reader.GetString (columnNameToIndexDict["VIPLevel"]));
					if(item.m_VIPControlType == data.EVIPControlVarType.PARAM)
					{
						item.m_VIPParam[item.m_VIPLevel] = uint.Parse(reader.GetString (columnNameToIndexDict["参数"]));
					}

				}
				reader.Close();
			}
			catch(Exception ex)
			{
				UnityEngine.Debug.LogError (configName + " not found! ID: " + id + ". Exception: " + ex.ToString ());
				return null;
			}
		}
		
		return allItems[func];
	}

	void GetNewFuncFromDB()
	{
		// Runs only while allNewFunctions is empty, so a text load, or an earlier scan that built
		// any entry, stops it; a scan that finds no reader or no rows queries again on the next
		// call.
		if (allNewFunctions.Count != 0) {
			return;
		}

		Mono.Data.Sqlite.SqliteDataReader reader = ServerData.Instance.DB.Command (string.Format ("SELECT * FROM {0} ", configName));
		if (reader == null)
		{
			UnityEngine.Debug.LogError (configName + " not found");
			return;
		}
		if(reader.HasRows == false)
		{
			UnityEngine.Debug.LogError (configName + " not found");
			return;
		}

		try
		{
			while(reader.Read())
			{
				InitColumnNameToIndexDict(reader);

				VIPControlTemplate item = new VIPControlTemplate();
				data.EVIPControlType vipCont = (data.EVIPControlType)(int.Parse(reader.GetString(columnNameToIndexDict["功能"])));
				if(allItems.ContainsKey(vipCont))
				{
					item = allItems[vipCont];
				}
				else
				{
					item = new VIPControlTemplate();
					item.m_VIPControl = vipCont;
					int controlType = int.Parse(reader.GetString(columnNameToIndexDict["类型"]));
					if(controlType != 1 && controlType != 2)
					{
						UnityEngine.Debug.LogError("VIP control type error: " + controlType);
						// Returns early, keeping the entries built so far; if any exist, the scan
						// is not repeated.
						return;
					}
					item.m_VIPControlType = (data.EVIPControlVarType)(int.Parse(reader.GetString(columnNameToIndexDict["类型"])));
					item.m_VIPDescStringId = reader.GetString(columnNameToIndexDict["描述"]);
					allItems.Add(item.m_VIPControl, item);
				}
				
				VIPControlNewFunction newFunc = null;
				if(item.m_VIPControlType == data.EVIPControlVarType.OPEN)
				{
					item.m_VIPLevel = uint.Parse (reader.GetString (columnNameToIndexDict["VIPLevel"]));
					newFunc = new VIPControlNewFunction();
					newFunc.m_VIPControl = item.m_VIPControl;
					newFunc.m_VIPControlType = item.m_VIPControlType;
					newFunc.m_VIPLevel = item.m_VIPLevel;
					newFunc.m_VIPDescStringId = item.m_VIPDescStringId;
				}
				else if(item.m_VIPControlType == data.EVIPControlVarType.PARAM)
				{
					uint vipLevel = uint.Parse (reader.GetString (columnNameToIndexDict["VIPLevel"]));
					uint param = uint.Parse(reader.GetString (columnNameToIndexDict["参数"]));
					item.m_VIPLevel = vipLevel;
					// A level stored already (a single-control lookup reads these same rows) is
					// stored again, and its new function still worked out.
					item.m_VIPParam[vipLevel] = param;
					//这是一个不稳定的匹配方案，策划要先拉低级VIP再拉高级VIP，如果先拉高级VIP则功能描述会丢失
					if(vipLevel >= 1 && item.m_VIPParam.Contains(vipLevel-1))
					{
						// When the control came from a single-control lookup, every level is
						// already stored, so this lower-level value is found whatever the row
						// order.
						uint oldVal = (uint)item.m_VIPParam[vipLevel-1];
						//数值与前一个数值相同则无提示信息
						if(param != oldVal)
						{
							newFunc = new VIPControlNewFunction();
							newFunc.m_VIPControl = item.m_VIPControl;
							newFunc.m_VIPControlType = item.m_VIPControlType;
							newFunc.m_VIPLevel = item.m_VIPLevel;
							newFunc.m_VIPParam = param;
							newFunc.m_VIPDescStringId = item.m_VIPDescStringId;
						}
					}
				}
				
				if(newFunc != null)
				{
					List<VIPControlNewFunction> list = null;
					if(allNewFunctions.ContainsKey(item.m_VIPLevel))
					{
						list = allNewFunctions[item.m_VIPLevel];
					}
					else
					{
						list = new List<VIPControlNewFunction>();
						allNewFunctions[item.m_VIPLevel] = list;
					}
					list.Add(newFunc);
				}
			}
			reader.Close();
		}
		catch(Exception ex)
		{
			UnityEngine.Debug.LogError (configName + " not found! Exception: " + ex.ToString ());
		}

	}

	override protected void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
	{
		// Built once by whichever database path reads first; both select every column of the same
		// table, so the ordinals also hold for the other.
		if(columnNameToIndexDict == null)
		{		
			columnNameToIndexDict = new Dictionary<string, int>();
			columnNameToIndexDict.Add("功能", reader.GetOrdinal(Utility.Base64Encode("功能")));
			columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
			columnNameToIndexDict.Add("描述", reader.GetOrdinal(Utility.Base64Encode("描述")));
			columnNameToIndexDict.Add("VIPLevel", reader.GetOrdinal(Utility.Base64Encode("VIPLevel")));
			columnNameToIndexDict.Add("参数", reader.GetOrdinal(Utility.Base64Encode("参数")));
		}
	}
}
