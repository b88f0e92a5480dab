/*
 * Looks up formation book value rows by ID and caches them as FormBookDataTemplate objects. Each
 * row carries two properties, and each property is read from four columns into a
 * SingleFormBookData. Those four are a property type, a flag derived from the value type column, a
 * base value and a growth value. Rows come only from the SQLite table named by configName on a
 * cache miss; LoadConfigFromText returns true without reading anything.
 */
using System.Collections.Generic;

public class SingleFormBookData
{
	public uint propType;
	/// <summary>
	/// True only when the value type column holds 2.
	/// </summary>
	public bool addRatio;
	/// <summary>
	/// Parsed with int.Parse, so negative values are accepted, unlike the uint fields.
	/// </summary>
	public int primiValue;
	public int growthValue;
}

public class FormBookDataTemplate
{
	public uint id;						//通用基础ID
	public SingleFormBookData prop1;	//属性1数据
	public SingleFormBookData prop2;	//属性2数据
}

public class FormBookDataConfig: QuadeNo.QuadeNoConfigBase
{
	private Dictionary<uint, FormBookDataTemplate> allItems = new Dictionary<uint, FormBookDataTemplate>();
	public FormBookDataConfig(string name):base(name)
	{
		this.tableIndex = "ID";
	}
	public override bool LoadConfigFromText(string text)
	{
		return true;
	}

	public FormBookDataTemplate GetFormBookDataById(uint id)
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
				UnityEngine.Debug.LogError(this.configName + "not find! ID:" + id);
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
					FormBookDataTemplate templ = new FormBookDataTemplate();	//临时对象，用于存储数据库中查出来的对象
					templ.id = uint.Parse(r.GetString(this.columnNameToIndexDict["ID"]));
					SingleFormBookData tempProp = new SingleFormBookData();
					//存储属性1信息					
					tempProp.propType = uint.Parse(r.GetString(this.columnNameToIndexDict["属性枚举1"]));
					// A cell of "2" sets addRatio true, while "1" or "0" sets it false;
					// non-numeric text throws and is caught below.
					tempProp.addRatio = (uint.Parse(r.GetString(this.columnNameToIndexDict["数值1类型"])) == 2);
					tempProp.primiValue = int.Parse(r.GetString(this.columnNameToIndexDict["基础值1"]));
					tempProp.growthValue = int.Parse(r.GetString(this.columnNameToIndexDict["成长值1"]));
					templ.prop1 = tempProp;
					
					//存储属性2信息
					tempProp = new SingleFormBookData();
					// A new object is needed here, because reusing tempProp would make prop1 and
					// prop2 the same instance.
					tempProp.propType = uint.Parse(r.GetString(this.columnNameToIndexDict["属性枚举2"]));
					tempProp.addRatio = (uint.Parse(r.GetString(this.columnNameToIndexDict["数值2类型"])) == 2);
					tempProp.primiValue = int.Parse(r.GetString(this.columnNameToIndexDict["基础值2"]));
					tempProp.growthValue = int.Parse(r.GetString(this.columnNameToIndexDict["成长值2"]));
					templ.prop2 = tempProp;

					// Add is keyed by the requested id; the cache-miss check above means the key
					// is absent, so Add does not hit a duplicate.
					this.allItems.Add (id, templ);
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
		// The base method in QuadeNoConfigBase has an empty body, so this call adds nothing before
		// the one-time map build.
		base.InitColumnNameToIndexDict(reader);
		// Built once; the columns numbered 1 feed prop1 and those numbered 2 feed prop2.
		if(null == this.columnNameToIndexDict)
		{
			this.columnNameToIndexDict = new Dictionary<string, int>();
			this.columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));

			this.columnNameToIndexDict.Add("属性枚举1", reader.GetOrdinal(Utility.Base64Encode("属性枚举1")));
			this.columnNameToIndexDict.Add("数值1类型", reader.GetOrdinal(Utility.Base64Encode("数值1类型")));
			this.columnNameToIndexDict.Add("基础值1", reader.GetOrdinal(Utility.Base64Encode("基础值1")));
			this.columnNameToIndexDict.Add("成长值1", reader.GetOrdinal(Utility.Base64Encode("成长值1")));

			this.columnNameToIndexDict.Add("属性枚举2", reader.GetOrdinal(Utility.Base64Encode("属性枚举2")));
			this.columnNameToIndexDict.Add("数值2类型", reader.GetOrdinal(Utility.Base64Encode("数值2类型")));
			this.columnNameToIndexDict.Add("基础值2", reader.GetOrdinal(Utility.Base64Encode("基础值2")));
			this.columnNameToIndexDict.Add("成长值2", reader.GetOrdinal(Utility.Base64Encode("成长值2")));
		}
	}
}
