/*
 * Maps card skill effect ids to prefab paths. They are filled either in bulk from FxConfig text or
 * row by row from the SQLite table named by configName. Both paths store into the same Hashtable
 * under the uint ID, so after a text load, lookups are answered without queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;
using data;

[Serializable]
public class CardSkillEffectBase
{
    public uint m_ID;
    public string m_PrefabPath;
}

public class CardSkillEffectConfig : QuadeNoConfigBase
{
    private Hashtable allItems = new Hashtable();

    public CardSkillEffectConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }
    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if (!config.LoadConfigFromText(text))
        {
            return false;
        }
        // Clearing drops rows fetched earlier from the database before the text rows go in.
        allItems.Clear();
        for (int i = 0; i < config.GetCount(); ++i)
        {
            CardSkillEffectBase aCardSkillEffectBase = new CardSkillEffectBase();

            aCardSkillEffectBase.m_ID = uint.Parse(config.GetString(i, "ID"));
            aCardSkillEffectBase.m_PrefabPath = config.GetString(i, "PrefabPath");

            // Hashtable.Add throws on a repeated ID, so a duplicate in the text ends the load with
            // an exception rather than a false return.
            allItems.Add(aCardSkillEffectBase.m_ID, aCardSkillEffectBase);
        }
        return true;
    }

    public CardSkillEffectBase GetCardSkillEffectById(uint id)
    {
        // Both loaders use boxed uint keys, which match the uint id tested here.
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader aReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName,
                                                                                        Utility.Base64Encode("ID"), id));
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
                    CardSkillEffectBase aCardSkillEffectbase = new CardSkillEffectBase();                    
                    aCardSkillEffectbase.m_ID = uint.Parse(aReader.GetString(columnNameToIndexDict["ID"]));
                    aCardSkillEffectbase.m_PrefabPath = aReader.GetString(columnNameToIndexDict["PrefabPath"]);
                    // Stored under the row's ID, which the WHERE clause makes equal to id.
                    allItems.Add(aCardSkillEffectbase.m_ID, aCardSkillEffectbase);
                }
                aReader.Close();                
            }
            catch (Exception ex)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                // A failed read caches nothing and is logged, so the next call queries again.
                return null;
            }
        }
        return allItems[id] as CardSkillEffectBase;
    }

    #region 列属性
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("PrefabPath", reader.GetOrdinal(Utility.Base64Encode("PrefabPath")));
		}
	}
	#endregion
}
