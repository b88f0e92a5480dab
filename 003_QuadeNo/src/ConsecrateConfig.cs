/*
 * Builds ConsecrateTemplate records of three unsigned numbers and caches them by id in one
 * dictionary. LoadConfigFromText fills the whole cache from text parsed by FxConfig.
 * GetConsecrateTemplateByID fills it one row at a time from the ServerData SQLite table when an id
 * is not cached yet. Table columns are found by their names passed through Utility.Base64Encode,
 * and the name-to-ordinal map is built once, from the first row read.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;

[System.Serializable]
public class ConsecrateTemplate
{
    public uint m_ID;
    public uint m_Days;
    public uint m_LootIds;
}

public class ConsecrateConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Cache keyed by m_ID. The text load and the per-id database lookup both write here, so either
    /// path can satisfy later lookups.
    /// </summary>
    private Dictionary<uint, ConsecrateTemplate> allItems = new Dictionary<uint, ConsecrateTemplate>();

    public ConsecrateConfig(string name) : base(name)
    {
    }

    /// <summary>
    /// If FxConfig rejects the text, this returns false and leaves the cache untouched; otherwise
    /// it replaces the cache. A repeated id keeps the last row, and a non-numeric cell makes
    /// uint.Parse throw out of this method.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        FxConfig fxConfig = new FxConfig();
        if (!fxConfig.LoadConfigFromText(text))
        {
            return false;
        }

        allItems.Clear();
        for (int i = 0; i < fxConfig.GetCount(); ++i)
        {
            ConsecrateTemplate item = new ConsecrateTemplate();
            item.m_ID = uint.Parse(fxConfig.GetString(i, "id"));
            item.m_Days = uint.Parse(fxConfig.GetString(i, "sign_in_sum_days"));
            item.m_LootIds = uint.Parse(fxConfig.GetString(i, "lootid"));
            allItems[item.m_ID] = item;
        }
        return true;
    }

    /// <summary>
    /// When the query gives no reader, no rows or a parse error, this logs and returns null. A
    /// found row is cached, so the next call for the same id skips the database.
    /// </summary>
    public ConsecrateTemplate GetConsecrateTemplateByID(uint id)
    {
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("id"), id));
            if (reader == null)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            if (!reader.HasRows)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            try
            {
                if (reader.Read())
                {
                    // Ordinals are computed only on the first call, so every later reader must
                    // have the same column layout.
                    InitColumnNameToIndexDict(reader);
                    ConsecrateTemplate item = new ConsecrateTemplate();
                    item.m_ID = uint.Parse(reader.GetString(columnNameToIndexDict["id"]));
                    item.m_Days = uint.Parse(reader.GetString(columnNameToIndexDict["sign_in_sum_days"]));
                    item.m_LootIds = uint.Parse(reader.GetString(columnNameToIndexDict["lootid"]));
                    allItems[item.m_ID] = item;
                }

                reader.Close();
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }
        return allItems[id];
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("id", reader.GetOrdinal(Utility.Base64Encode("id")));
            columnNameToIndexDict.Add("sign_in_sum_days", reader.GetOrdinal(Utility.Base64Encode("sign_in_sum_days")));
            columnNameToIndexDict.Add("lootid", reader.GetOrdinal(Utility.Base64Encode("lootid")));
        }
    }
}
