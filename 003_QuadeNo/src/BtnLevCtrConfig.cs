/*
 * Loads per-function unlock settings from the SQLite table named by configName one id at a time
 * and caches them in a Hashtable keyed by the function enum. A lookup queries only on a cache
 * miss. The text loader does nothing and returns true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

[Serializable]
public class BtnLevCtrBase
{
    public data.EFunctionLevelOpenType m_Btn;
    public uint m_Lev;
    public uint allwaysTell;
    public uint tellStartLv;
    public bool lowLevelShow;
    public uint dungeonId;
}

public class BtnLevCtrConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Keys are boxed EFunctionLevelOpenType values. A boxed enum never equals a boxed uint, so
    /// entries must be stored and looked up with the enum type.
    /// </summary>
    private Hashtable allItems = new Hashtable();

    public BtnLevCtrConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }
    public override bool LoadConfigFromText(string text)
    {       
       return true;
    }

    public BtnLevCtrBase GetBtnLevCtrById(data.EFunctionLevelOpenType id)
    {
        // NONE has no row and returns null without a query.
        if (id == data.EFunctionLevelOpenType.NONE)
        {
            return null;
        }
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader aReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName,
                                                                                        Utility.Base64Encode("ID"), (uint)(id)));
            if (null == aReader)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            if (!aReader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }            
            try
            {
                if (aReader.Read())
                {
                    InitColumnNameToIndexDict(aReader);
                    BtnLevCtrBase aBtnLevCtr = new BtnLevCtrBase();
                    // The row's ID becomes the cache key; the WHERE clause makes it equal the
                    // requested id, and the final lookup depends on that.
                    aBtnLevCtr.m_Btn = (data.EFunctionLevelOpenType)(uint.Parse(aReader.GetString(columnNameToIndexDict["ID"])));
                    aBtnLevCtr.m_Lev = uint.Parse(aReader.GetString(columnNameToIndexDict["等级"]));
                    aBtnLevCtr.allwaysTell = uint.Parse(aReader.GetString(columnNameToIndexDict["常提醒类型"]));
                    aBtnLevCtr.tellStartLv = uint.Parse(aReader.GetString(columnNameToIndexDict["开始提醒等级"]));
                    // Zero means false and any other number means true.
                    aBtnLevCtr.lowLevelShow = uint.Parse(aReader.GetString(columnNameToIndexDict["未达等级显示"])) == 0? false : true;
                    aBtnLevCtr.dungeonId = uint.Parse(aReader.GetString(columnNameToIndexDict["dungeonId"]));                         
                    // Add throws on an existing key, and the miss check above keeps the requested
                    // id out of the table before this point.
                    allItems.Add(aBtnLevCtr.m_Btn, aBtnLevCtr);
                }
                aReader.Close();                
            }
            catch (Exception ex)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return null;
            }
        }
        // The as cast yields null if the stored object is not a BtnLevCtrBase.
        return allItems[id] as BtnLevCtrBase;
    }

    #region 列属性
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("等级", reader.GetOrdinal(Utility.Base64Encode("等级")));
            columnNameToIndexDict.Add("常提醒类型", reader.GetOrdinal(Utility.Base64Encode("常提醒类型")));
            columnNameToIndexDict.Add("开始提醒等级", reader.GetOrdinal(Utility.Base64Encode("开始提醒等级")));
            columnNameToIndexDict.Add("未达等级显示", reader.GetOrdinal(Utility.Base64Encode("未达等级显示")));
            columnNameToIndexDict.Add("dungeonId", reader.GetOrdinal(Utility.Base64Encode("dungeonId")));
		}
	}
	#endregion
}
