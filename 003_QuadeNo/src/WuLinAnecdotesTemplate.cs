/*
 * Serves wulin anecdotes loaded lazily from the SQLite table into a cache keyed by ID, and picks a
 * random one that has not already been shown today. Shown IDs and their show times are kept in
 * PlayerPrefs as JSON. That record is reloaded on each pick, reset when any entry is from another
 * day or when all anecdotes have been shown, and saved again with the new pick.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System;
[System.Serializable]
public class WuLinAnecdotesTemplate
{
    //ID
    public uint m_ID;
    //标题
    public string m_Title;
    //内容
    public string m_Info;
    public string m_type;
}

public class WuLinAnecdotesConfig:QuadeNo.QuadeNoConfigBase
{
    Dictionary<uint, WuLinAnecdotesTemplate> allItems = new Dictionary<uint, WuLinAnecdotesTemplate>();
    /// <summary>
    /// Maps a shown anecdote number to the server time it was shown; rebuilt from PlayerPrefs on
    /// every pick.
    /// </summary>
    Dictionary<uint, uint> allAnecdotesInfos = new Dictionary<uint, uint>();
    public WuLinAnecdotesConfig( string name):base(name)
    { 

    }

    /// <summary>
    /// Parses no text; the data comes only from the database on first access.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public Dictionary<uint, WuLinAnecdotesTemplate> GetAllWuLinAnecdotes()
    {
        GetAllDBData();
        return allItems;
    }

    private void GetAllDBData()
    {
        // Loads only while the cache is empty, so an empty or missing table is queried again on
        // each call.
        if (this.allItems.Count == 0)
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
            if (reader == null)
            {
                Debug.LogError(configName + " not found!");
                return;
            }

            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found!");
                return;
            }

            
            try
            {
                while (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    WuLinAnecdotesTemplate temp = new WuLinAnecdotesTemplate();
                    temp.m_ID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    temp.m_Title = reader.GetString(columnNameToIndexDict["标题"]);
                    temp.m_Info = reader.GetString(columnNameToIndexDict["内容"]);
                    temp.m_type = reader.GetString(columnNameToIndexDict["类型"]);
                    // A repeated ID overwrites the earlier row.
                    allItems[temp.m_ID] = temp;
                }
                reader.Close();
            }
            catch (Exception e)
            {
                Debug.LogError(configName + " not found! Exception: " + e.ToString());
            }
        }
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();

            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("标题", reader.GetOrdinal(Utility.Base64Encode("标题")));
            columnNameToIndexDict.Add("内容", reader.GetOrdinal(Utility.Base64Encode("内容")));           
            columnNameToIndexDict.Add("类型", reader.GetOrdinal(Utility.Base64Encode("类型")));
        }
    }

    public WuLinAnecdotesTemplate GetOneAnecdoteTemplate()
    {
        GetAllWuLinAnecdotes();
        if (this.allItems == null)
        {
            return null;
        }
        allAnecdotesInfos = new Dictionary<uint, uint>();
        string playAnecdaoteInfo = PlayerPrefs.GetString(Consts.WULIN_ANECDOTES);
        if (playAnecdaoteInfo != string.Empty)
        {
            try
            {
                foreach (System.Collections.DictionaryEntry entry in (System.Collections.Hashtable)MiniJSON.jsonDecode(playAnecdaoteInfo))
                {
                    // JSON object keys decode as strings and numbers decode as double, hence the
                    // string parse and the double-to-uint cast.
                    allAnecdotesInfos[uint.Parse((string)entry.Key)] = (uint)(double)entry.Value;
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("Json decode error. String: " + playAnecdaoteInfo + ". Exception: " + ex);
                allAnecdotesInfos.Clear();
                return null;
            }           
        }  
        bool isOneDay = true;
        if (allAnecdotesInfos.Count > 0)
        {
            foreach(uint time in allAnecdotesInfos.Values)
            {                
                uint infoTime = LocalServerTimeManager.Instance.GetZeroStamp(time);
                uint nowTime = LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime());
                // A single record whose day start differs from today's is enough to mark the saved
                // data as stale.
                if (infoTime != nowTime)
                {
                    isOneDay = false;
                    break;
                }
                
            }
        }
        // After this step fewer numbers are recorded than there are anecdotes, so at least one
        // value from 1 to allItems.Count is unrecorded and the loop below ends.
        if (!isOneDay || allAnecdotesInfos.Count >= allItems.Count)
        {
            allAnecdotesInfos.Clear();
        }
        System.Random random = new System.Random();
        bool hasOneAnecdaote = false;
        uint idIndex = 0;
        while (!hasOneAnecdaote)
        {
            // Draws from 1 to allItems.Count inclusive and retries on recorded numbers. With 5
            // anecdotes and 3 shown today, it retries until it hits one of the 2 remaining
            // numbers.
            int temIndex = random.Next(1, allItems.Count + 1);
            if (!allAnecdotesInfos.ContainsKey((uint)temIndex))
            {
                hasOneAnecdaote = true;
                idIndex = (uint)temIndex;
                allAnecdotesInfos[(uint)temIndex] = LocalServerTimeManager.Instance.GetNowTime();
            }
        }
        PlayerPrefs.SetString(Consts.WULIN_ANECDOTES, MiniJSON.jsonEncode(allAnecdotesInfos));
        // The drawn number is used as an ID, so the result is null when no row has that ID, even
        // though the number has already been saved as shown.
        if (allItems.ContainsKey(idIndex))
        {
            return allItems[idIndex];
        }
        return null;
    }
}
