/*
 * Loads base property values and growth coefficients per property ID from the SQLite table named
 * configName, caching each WarriorPropsBase after its first lookup. On a cache miss,
 * GetWarriorPropsById queries a single row. It builds the shared column map from that row, then
 * parses seven base values and five coefficients. LoadConfigFromText ignores its text and reports
 * success.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using data;

/// <summary>
/// One property row; both getters return 0 for any property type the row did not fill.
/// </summary>
public class WarriorPropsBase
{
    public uint Id;		//	ID
    /// <summary>
    /// Holds seven entries, one for each base column parsed in GetWarriorPropsById.
    /// </summary>
    public Dictionary<EWarriorIntProps, uint> allProps = new Dictionary<EWarriorIntProps, uint>();
    /// <summary>
    /// Holds five entries only; crit and block have no coefficient column, so
    /// GetGrowthRateByPropType returns 0 for EWIP_CRI_UP and EWIP_BLK_UP.
    /// </summary>
    public Dictionary<EWarriorIntProps, uint> growthRate = new Dictionary<EWarriorIntProps, uint>();
    public uint GetBaseValueByPropType(EWarriorIntProps propType)
    {
        if (!allProps.ContainsKey(propType))
        {
            return 0;
        }
        else
        {
            return allProps[propType];
        }
    }
    public uint GetGrowthRateByPropType(EWarriorIntProps propType)
    {
        if (!growthRate.ContainsKey(propType))
        {
            return 0;
        }
        else
        {
            return growthRate[propType];
        }
    }
}

/// <summary>
/// 弟子基础表
/// </summary>
public class WarriorPropsConfig : QuadeNo.QuadeNoConfigBase
{
    private Dictionary<uint, WarriorPropsBase> allItems = new Dictionary<uint, WarriorPropsBase>();

    public WarriorPropsConfig(string name)
        : base(name)
    {
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public WarriorPropsBase GetWarriorPropsById(uint id)
    {
        // ID 0 means no row and is never queried.
        if (id == 0)
        {
            return null;

        }

        if (!allItems.ContainsKey(id))
        {
            // Selects the single row whose Base64-encoded ID column equals the requested ID.
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
            if (null == reader)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }
            if (!reader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            try
            {
                if(reader.Read())
                {
                    // The column map is built on the first read and reused by all later queries on
                    // this object.
                    InitColumnNameToIndexDict(reader);

                    WarriorPropsBase template = new WarriorPropsBase();

                    template.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));		//	ID
                    template.allProps[EWarriorIntProps.EWIP_HP_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["气血"]));		//	气血
                    template.allProps[EWarriorIntProps.EWIP_MO_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["内功"]));		//	内功
                    template.allProps[EWarriorIntProps.EWIP_ATK_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["外功"]));		//	外功
                    template.allProps[EWarriorIntProps.EWIP_QUC_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["轻功"]));		//	轻功
                    template.allProps[EWarriorIntProps.EWIP_STA_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["耐力"]));		//	耐力
                    template.allProps[EWarriorIntProps.EWIP_CRI_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["暴击"]));		//	暴击
                    template.allProps[EWarriorIntProps.EWIP_BLK_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["格挡"]));		//	格挡
                    template.growthRate[EWarriorIntProps.EWIP_HP_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["气血系数"]));		//	气血
                    template.growthRate[EWarriorIntProps.EWIP_MO_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["内功系数"]));		//	内功
                    template.growthRate[EWarriorIntProps.EWIP_ATK_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["外功系数"]));		//	外功
                    template.growthRate[EWarriorIntProps.EWIP_QUC_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["轻功系数"]));		//	轻功
                    template.growthRate[EWarriorIntProps.EWIP_STA_UP] = uint.Parse(reader.GetString(columnNameToIndexDict["耐力系数"]));		//	耐力

                    // Stored under the parsed ID, while the return below indexes by the requested
                    // ID.
                    allItems[template.Id] = template;
                }

                reader.Close();
                
            }
            catch (System.Exception e)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e);
                // Failures are not cached, so a later call queries again.
                return null;
            }
        }

        return allItems[id];
    }
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            // Thirteen readable names, each mapped to the ordinal of its Base64-encoded column.
            columnNameToIndexDict = new Dictionary<string, int>();
            // ID
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            // 气血
            columnNameToIndexDict.Add("气血", reader.GetOrdinal(Utility.Base64Encode("气血")));
            // 内功
            columnNameToIndexDict.Add("内功", reader.GetOrdinal(Utility.Base64Encode("内功")));
            // 外功
            columnNameToIndexDict.Add("外功", reader.GetOrdinal(Utility.Base64Encode("外功")));
            // 轻功
            columnNameToIndexDict.Add("轻功", reader.GetOrdinal(Utility.Base64Encode("轻功")));
            // 耐力
            columnNameToIndexDict.Add("耐力", reader.GetOrdinal(Utility.Base64Encode("耐力")));
            // 暴击
            columnNameToIndexDict.Add("暴击", reader.GetOrdinal(Utility.Base64Encode("暴击")));
            // 格挡
            columnNameToIndexDict.Add("格挡", reader.GetOrdinal(Utility.Base64Encode("格挡")));
            // 气血系数
            columnNameToIndexDict.Add("气血系数", reader.GetOrdinal(Utility.Base64Encode("气血系数")));
            // 内功系数
            columnNameToIndexDict.Add("内功系数", reader.GetOrdinal(Utility.Base64Encode("内功系数")));
            // 外功系数
            columnNameToIndexDict.Add("外功系数", reader.GetOrdinal(Utility.Base64Encode("外功系数")));
            // 轻功系数
            columnNameToIndexDict.Add("轻功系数", reader.GetOrdinal(Utility.Base64Encode("轻功系数")));
            // 耐力系数
            columnNameToIndexDict.Add("耐力系数", reader.GetOrdinal(Utility.Base64Encode("耐力系数")));
        }
    }
}
