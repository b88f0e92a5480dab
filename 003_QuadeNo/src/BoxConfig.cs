/*
 * Fetches box rows from the SQLite table named by configName one id at a time and caches each one
 * in allItems. It also answers which item template a key opens. GetBoxTemplateIdByKeyId finds the
 * box row through its key column, then asks the ItemConfig obtained from ConfigInstance for that
 * box's template, caching non-zero results in key2Box. The text loader does nothing and reports
 * success, so all data comes from queries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;
public class BoxBase
{
    public uint Id;
    public uint key;
    public uint lootId;
}

public class BoxConfig : QuadeNoConfigBase
{
    private Dictionary<uint, BoxBase> allItems = new Dictionary<uint, BoxBase>();
    /// <summary>
    /// Maps a key id to an item template id, not to a box id.
    /// </summary>
    private Dictionary<uint, uint> key2Box = new Dictionary<uint, uint>();
    public BoxConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }
    public override bool LoadConfigFromText(string text)
    {       
       return true;
    }

    public BoxBase GetBoxById(uint id)
    {
        // Id 0 returns null without a query.
        if (0 == id)
        {
            return null;
        }
        if (!allItems.ContainsKey(id))
        {
            // The column name is Base64-encoded, the same form InitColumnNameToIndexDict uses when
            // it resolves ordinals.
            SqliteDataReader aReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName,
                                                                                        Utility.Base64Encode(tableIndex), id));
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
                    BoxBase aBox = new BoxBase();
                    aBox.Id = uint.Parse(aReader.GetString(columnNameToIndexDict["ID"]));
                    aBox.key = uint.Parse(aReader.GetString(columnNameToIndexDict["钥匙ID"]));
                    aBox.lootId = uint.Parse(aReader.GetString(columnNameToIndexDict["掉落表ID"]));                                   
                    // Cached under the requested id; the query filters on that id, so the row's
                    // own ID matches it.
                    allItems.Add(id, aBox);
                }
                aReader.Close();                
            }
            catch (Exception ex)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                // After an exception nothing is cached, so the next call for this id queries
                // again.
                return null;
            }
        }
        return allItems[id];
    }

    public uint GetBoxTemplateIdByKeyId(uint id)
    {
        // Only non-zero results are cached, so a key that maps to nothing queries the database on
        // every call.
        if (!key2Box.ContainsKey(id))
        {
            SqliteDataReader aReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName,
                                                                                            Utility.Base64Encode("钥匙ID"), id));
            if (null == aReader)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return 0;
            }
            if (!aReader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return 0;
            }
            try
            {
                // If several boxes share a key, only the first returned row is used.
                if (aReader.Read())
                {
                    InitColumnNameToIndexDict(aReader);                  
                    uint boxId = uint.Parse(aReader.GetString(columnNameToIndexDict["ID"]));
                    // The box row only supplies its ID; the template id comes from ItemConfig.
                    uint templateID = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetTemplateIdByBoxId(boxId);
                    if (0 != templateID)
                    {
                        // A zero template id is not cached, so the lookup below returns 0
                        // for it.
                        key2Box[id] = templateID;
                    }
                }
                aReader.Close();
            }
            catch (Exception ex)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return 0;
            }
        }
        uint cachedId;
        return key2Box.TryGetValue(id, out cachedId) ? cachedId : 0;
    }

    #region 列属性
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("钥匙ID", reader.GetOrdinal(Utility.Base64Encode("钥匙ID")));
            columnNameToIndexDict.Add("掉落表ID", reader.GetOrdinal(Utility.Base64Encode("掉落表ID")));

		}
	}
	#endregion
}
