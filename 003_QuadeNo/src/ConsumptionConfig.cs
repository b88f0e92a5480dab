/*
 * Describes a cost as item counts plus typed parameter amounts, and checks whether the hero can
 * pay it. ConsumptionConfig loads one cost row per id from the SQLite table only when first asked
 * for it. Two JSON columns of [key, amount] pairs are summed into the template's needItems and
 * needProps dictionaries, and the result is cached. CanConsum compares those amounts with
 * HeroData, and ConsumptionTemplate's helpers read them back either as a first pair or as a
 * display string.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;

public class ConsumptionTemplate
{
    /// <summary>
    /// Stays uint.MaxValue until a database row sets it.
    /// </summary>
    public uint ID = uint.MaxValue;
    /// <summary>
    /// Item id to required count; a source id that appears more than once has its counts summed
    /// here.
    /// </summary>
    public Dictionary<uint, uint> needItems = new Dictionary<uint, uint>();
    /// <summary>
    /// Parameter type to required amount, merged the same way as needItems.
    /// </summary>
    public Dictionary<data.EConsumptionParams, uint> needProps = new Dictionary<data.EConsumptionParams, uint>();

    /// <summary>
    /// A type that is not present costs 0, so callers need not check membership first.
    /// </summary>
    public uint GetConsumptionParamByType(data.EConsumptionParams type)
    {
        if (!needProps.ContainsKey(type))
        {
            return 0;
        }
        return needProps[type];
    }

    /// <summary>
    /// Returns the first type with a nonzero amount, in the dictionary's enumeration order, packed
    /// as (type, amount). Returns null when the dictionary is empty or every amount is 0.
    /// </summary>
    public data.PBUIntPair GetFirstConsumptionParam()
    {
        if (needProps.Count > 0)
        {
            data.PBUIntPair ret = new data.PBUIntPair();
            foreach (data.EConsumptionParams type in needProps.Keys)
            {
                if (needProps[type] != 0)
                {
                    ret.first = (uint)type;
                    ret.second = needProps[type];
                    return ret;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Same rule as GetFirstConsumptionParam, applied to needItems: returns (item id, count) of the
    /// first nonzero entry, or null.
    /// </summary>
    public data.PBUIntPair GetFirstConsumptionItem()
    {
        if (needItems.Count > 0)
        {
            data.PBUIntPair ret = new data.PBUIntPair();
            foreach (uint id in needItems.Keys)
            {
                if (needItems[id] != 0)
                {
                    ret.first = id;
                    ret.second = needItems[id];
                    return ret;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Lists every item first, then every parameter, each followed by spliter, and then removes the
    /// trailing spliter. Example: needItems {101: 2} and needProps {ECP_GOLD: 50} give the
    /// "itemNum" text for 2 of item 101, then ",", then Consts.GoldColor + the ECP_GOLD text +
    /// "50[-]".
    /// </summary>
    public string GetConsumptionString(string spliter = ",")
    {
        string ret = string.Empty;
        if (needItems.Count > 0)
        {
            foreach (uint id in needItems.Keys)
            {
                ItemBase item = ConfigInstance.Instance().GetItem(id);
                string tmpStr = LanguageManager.Instance.GetTextByIdWithArgs("itemNum", needItems[id], Utility.GetStringFromUnicode(item.m_ItemName));
                ret += tmpStr + spliter;
            }
        }
        if (needProps.Count > 0)
        {
            foreach (uint type in needProps.Keys)
            {
                string tmpStr = string.Empty;
                // The four listed types get a colour prefix from Consts and a closing "[-]"; any
                // other type is shown without colour. In every case the text id is the enum member
                // name.
                switch ((data.EConsumptionParams)type)
                {
                    case data.EConsumptionParams.ECP_FORCE:
                        tmpStr = Consts.ActionForceColor + LanguageManager.Instance.GetTextById(((data.EConsumptionParams)type).ToString()) + needProps[(data.EConsumptionParams)type] + "[-]";
                        break;
                    case data.EConsumptionParams.ECP_ENERGY:
                        tmpStr = Consts.AuthenticAirColor + LanguageManager.Instance.GetTextById(((data.EConsumptionParams)type).ToString()) + needProps[(data.EConsumptionParams)type] + "[-]";
                        break;
                    case data.EConsumptionParams.ECP_GOLD:
                        tmpStr = Consts.GoldColor + LanguageManager.Instance.GetTextById(((data.EConsumptionParams)type).ToString()) + needProps[(data.EConsumptionParams)type] + "[-]";
                        break;
                    case data.EConsumptionParams.ECP_COIN:
                        tmpStr = Consts.CoinColor + LanguageManager.Instance.GetTextById(((data.EConsumptionParams)type).ToString()) + needProps[(data.EConsumptionParams)type] + "[-]";
                        break;
                    default:
                        tmpStr = LanguageManager.Instance.GetTextById(((data.EConsumptionParams)type).ToString()) + needProps[(data.EConsumptionParams)type];
                        break;
                }
                ret += tmpStr + spliter;
            }
        }

        // With no entries ret is empty, and for a non-empty spliter this check leaves it empty
        // instead of cutting past its start.
        if (ret.Length >= spliter.Length)
        {
            ret = ret.Substring(0, ret.Length - spliter.Length);
        }
        return ret;
    }
}

public class ConsumptionConfig : QuadeNoConfigBase
{
    private Dictionary<uint, ConsumptionTemplate> allItems = new Dictionary<uint, ConsumptionTemplate>();

    public ConsumptionConfig(string name)
        : base(name)
    {
        // Names the key column used when looking up rows by id.
        tableIndex = "ID";
    }

    /// <summary>
    /// Returns true without reading the text; rows are loaded only from the database, in
    /// GetConsumptionById.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// An id of 0 is rejected with a log and null. Otherwise it queries the row whose
    /// Base64Encode("ID") column equals id, parses it and caches it. Any failure returns null
    /// without caching, so a later call queries again.
    /// </summary>
    public ConsumptionTemplate GetConsumptionById(uint id)
    {
        if (id == 0)
        {
            UnityEngine.Debug.LogError("Input id is 0!!!");
            return null;
        }
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), id));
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
                    InitColumnNameToIndexDict(reader);
                    string nowStr = string.Empty;
                    try
                    {
                        ConsumptionTemplate item = new ConsumptionTemplate();
                        item.ID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                        // The "花费道具" column is a JSON array of [itemId, count] arrays. Example:
                        // [[101,2],[101,3]] ends as needItems[101] = 5.
                        nowStr = reader.GetString(columnNameToIndexDict["花费道具"]);
                        ArrayList itemIdCountArray = MiniJSON.jsonDecode(nowStr) as ArrayList;
                        foreach (ArrayList itemIdCount in itemIdCountArray)
                        {
                            uint needItemId = uint.Parse(itemIdCount[0].ToString());
                            uint needItemCount = uint.Parse(itemIdCount[1].ToString());
                            if (item.needItems.ContainsKey(needItemId))
                            {
                                item.needItems[needItemId] += needItemCount;
                            }
                            else
                            {
                                item.needItems.Add(needItemId, needItemCount);
                            }
                        }

                        // The "花费参数" column has the same shape, with the first element of each
                        // pair cast to data.EConsumptionParams.
                        nowStr = reader.GetString(columnNameToIndexDict["花费参数"]);
                        ArrayList retypeNumArray = MiniJSON.jsonDecode(nowStr) as ArrayList;
                        foreach (ArrayList retypeNum in retypeNumArray)
                        {
                            data.EConsumptionParams retype = (data.EConsumptionParams)uint.Parse(retypeNum[0].ToString());
                            uint renum = uint.Parse(retypeNum[1].ToString());
                            if (item.needProps.ContainsKey(retype))
                            {
                                item.needProps[retype] += renum;
                            }
                            else
                            {
                                item.needProps.Add(retype, renum);
                            }
                        }

                        allItems.Add(item.ID, item);
                    }
                    catch (System.Exception e)
                    {
                        // nowStr holds whichever JSON column was being parsed when the exception
                        // happened, so the log shows that text.
                        UnityEngine.Debug.LogError("Exception, nowStr:" + nowStr + "\n" + e.ToString());
                        return null;
                    }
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

    /// <summary>
    /// Returns true when no template is found, so an unknown or zero id is treated as costing
    /// nothing. Otherwise every parameter is checked against HeroData.GetValByConsumptionType and
    /// every item against HeroData.GetItem, and the first shortfall returns false.
    /// </summary>
    public bool CanConsum(uint consumptionId)
    {
        ConsumptionTemplate tp = GetConsumptionById(consumptionId);
        if (tp == null)
        {
            return true;
        }
        foreach (data.EConsumptionParams key in tp.needProps.Keys)
        {
            if (HeroData.Instance.GetValByConsumptionType(key) < tp.needProps[key])
            {
                return false;
            }
        }

        foreach (uint key in tp.needItems.Keys)
        {
            if (HeroData.Instance.GetItem(key) < tp.needItems[key])
            {
                return false;
            }
        }
        return true;
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("花费道具", reader.GetOrdinal(Utility.Base64Encode("花费道具")));
            columnNameToIndexDict.Add("花费参数", reader.GetOrdinal(Utility.Base64Encode("花费参数")));
        }
    }
}
