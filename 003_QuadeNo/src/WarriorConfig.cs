/*
 * Loads disciple definitions from the SQLite table named configName into WarriorBase records
 * cached by ID. GetWarriorById queries one row on a cache miss, while LoadAllWarrior clears the
 * cache and reads the whole table. Both hand each row to InsertData, which parses every column and
 * stores the record under its parsed ID. InitColumnNameToIndexDict must run on the first row read,
 * because InsertData finds every column ordinal through the map it builds, and that map is kept
 * for all later queries. LoadConfigFromText ignores its text and reports success.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using data;

/// <summary>
/// One disciple row: scalar IDs and values, growth factors by property, up to three liked and three
/// disliked disciples with heart counts, and up to six karma IDs.
/// </summary>
public class WarriorBase
{
    public uint Id;		//	ID
    public uint job;		//	职业
    public uint gender;		//	性别
    public uint growthTrait;		//	成长特质
    public uint warrorPropsId;		//	数值表ID

    /// <summary>
    /// InsertData fills seven entries here; any other property type reads as 0 through
    /// GetGrowthPropByWarriorIntType.
    /// </summary>
    public Dictionary<EWarriorIntProps, float> growthProps = new Dictionary<EWarriorIntProps, float>();

    public uint primiSkillId;		//	天赋技能ID
    public uint primiSkillLevel;		//	天赋技能等级
    public uint skillCount;		//	技能装备槽数量

    public Dictionary<uint, uint> lovePhysicList = new Dictionary<uint, uint>();	//喜欢的对象及好感度 <ID,心数>
    public Dictionary<uint, uint> hatePhysicList = new Dictionary<uint, uint>();   //讨厌的对象及厌恶度 <ID, 心数>
    public List<uint> karmaIdList = new List<uint>();     //缘分列表
    public uint eliteId;		// 精华
    public uint eliteNum;
    public uint fightAnimId;		//	战斗动画ID
    public uint stratagySkillId;		//	策略技
    public uint priceBase;		//	身价基础值
    public uint priceGrowth;		//	身价成长值
    /// <summary>
    /// Not read from the table; every record keeps this default of 10 unless a caller changes it.
    /// </summary>
    public uint maxStar = 10;	// 最大可升星

    public float GetGrowthPropByWarriorIntType(EWarriorIntProps type)
    {
        // A missing property type yields 0 rather than throwing, so callers need not check the key
        // first.
        if (!growthProps.ContainsKey(type))
        {
            return 0;
        }
        else
        {
            return growthProps[type];
        }
    }
}

/// <summary>
/// 弟子表
/// </summary>
public class WarriorConfig : QuadeNo.QuadeNoConfigBase
{
    /// <summary>
    /// Cache keyed by the ID parsed from each row, filled on demand or all at once by
    /// LoadAllWarrior.
    /// </summary>
    private Dictionary<uint, WarriorBase> allItems = new Dictionary<uint, WarriorBase>();

    public WarriorConfig(string name)
        : base(name)
    {
        // Readable name of the key column; queries pass it through Utility.Base64Encode to match
        // the stored column name.
        tableIndex = "ID";
    }

    public override bool LoadConfigFromText(string text)
    {       
        // Rows are read from the database on demand, so the text is not used.
        return true;
    }

    public WarriorBase GetWarriorById(uint id)
    {
        // ID 0 is treated as no disciple and is never queried.
        if (id == 0)
        {
            return null;

        }

        if (!allItems.ContainsKey(id))
        {
            // Selects the single row whose key column equals the requested ID.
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
                // Only the first matching row is parsed.
                if(reader.Read())
                {
                    // Ordinals cached from the first reader stay valid for later readers because
                    // every query selects all columns of the same table.
                    InitColumnNameToIndexDict(reader);

                    InsertData(reader);
                }

                reader.Close();
                
            }
            catch (System.Exception e)
            {
                // A read or parse failure logs and yields null and caches nothing for this ID, so
                // a later call queries again.
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e);
                return null;
            }
        }

        // The row was stored under its parsed ID, so this lookup relies on that ID equalling the
        // requested one.
        return allItems[id];
    }

    private void InsertData(SqliteDataReader reader)
    {
        WarriorBase template = new WarriorBase();

        // uint.Parse throws on empty or non-numeric cells; both callers catch and log that.
        template.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));		//	ID
        template.job = uint.Parse(reader.GetString(columnNameToIndexDict["职业"]));		//	职业
        template.gender = uint.Parse(reader.GetString(columnNameToIndexDict["性别"]));		//	性别
        template.growthTrait = uint.Parse(reader.GetString(columnNameToIndexDict["成长特质"]));       //成长特质
        template.warrorPropsId = uint.Parse(reader.GetString(columnNameToIndexDict["数值表ID"]));       //数值表ID
        // 弟子成长属性
        template.growthProps[EWarriorIntProps.EWIP_HP_UP] = float.Parse(reader.GetString(columnNameToIndexDict["气血成长"]));     // 气血成长
        template.growthProps[EWarriorIntProps.EWIP_MO_UP] = float.Parse(reader.GetString(columnNameToIndexDict["内功成长"]));     // 内功成长
        template.growthProps[EWarriorIntProps.EWIP_ATK_UP] = float.Parse(reader.GetString(columnNameToIndexDict["外功成长"]));     // 外功成长
        template.growthProps[EWarriorIntProps.EWIP_QUC_UP] = float.Parse(reader.GetString(columnNameToIndexDict["轻功成长"]));     // 轻功成长
        template.growthProps[EWarriorIntProps.EWIP_STA_UP] = float.Parse(reader.GetString(columnNameToIndexDict["耐力成长"]));    // 耐力成长
        template.growthProps[EWarriorIntProps.EWIP_CRI_UP] = float.Parse(reader.GetString(columnNameToIndexDict["暴击成长"]));     // 暴击成长
        template.growthProps[EWarriorIntProps.EWIP_BLK_UP] = float.Parse(reader.GetString(columnNameToIndexDict["格挡成长"]));    // 格挡成长
        // 技能
        template.primiSkillId = uint.Parse(reader.GetString(columnNameToIndexDict["天赋技能ID"]));       //天赋技能ID
        template.primiSkillLevel = uint.Parse(reader.GetString(columnNameToIndexDict["天赋技能等级"]));      //天赋技能等级
        template.skillCount = uint.Parse(reader.GetString(columnNameToIndexDict["技能装备槽数量"]));        //技能装备槽数量
        //心动
        for (int i = 1; i < 4; i++)
        {
            // Slots 1 to 3 pair a target disciple ID with a heart count. For i = 2 the key is
            // 喜欢对象2, the same string built in InitColumnNameToIndexDict.
            uint loveWarriorId = uint.Parse(reader.GetString(columnNameToIndexDict["喜欢对象" + i.ToString()]));
            uint loveHeart = uint.Parse(reader.GetString(columnNameToIndexDict["喜欢心数" + i.ToString()]));
            // A target ID of 0 marks an empty slot and is skipped.
            if (loveWarriorId != 0)
            {
                if(template.lovePhysicList.ContainsKey(loveWarriorId))
                {
                    // A repeated target is only logged, and the later slot's heart count
                    // overwrites the earlier one.
                    Debug.LogError("The same love warrior id:" + loveWarriorId + ",warrior id: " + template.Id + "love index: " + i);
                }

                template.lovePhysicList[loveWarriorId] = loveHeart;
            }

            uint hateWarriorId = uint.Parse(reader.GetString(columnNameToIndexDict["讨厌对象" + i.ToString()]));
            uint hateHeart = uint.Parse(reader.GetString(columnNameToIndexDict["讨厌心数" + i.ToString()]));
            // Dislike slots follow the same rules: 0 skips the slot, and a repeat is logged and
            // overwritten.
            if (hateWarriorId != 0)
            {
                if (template.hatePhysicList.ContainsKey(hateWarriorId))
                {
                    Debug.LogError("The same hate warrior id:" + hateWarriorId + ",warrior id: " + template.Id + "hate index: " + i);
                }

                template.hatePhysicList[hateWarriorId] = hateHeart;
            }
        }

        //缘分
        for (int i = 1; i < 7; i++)
        {
            // Six karma slots with zeros skipped, so the list keeps the nonzero IDs in slot order
            // and can hold fewer than six.
            uint karmaId = uint.Parse(reader.GetString(columnNameToIndexDict["缘分" + i.ToString()]));
            if (karmaId == 0)
            {
                continue;
            }
            template.karmaIdList.Add(karmaId);
        }

        template.eliteId = uint.Parse(reader.GetString(columnNameToIndexDict["精华ID"]));       //精华ID
        template.eliteNum = uint.Parse(reader.GetString(columnNameToIndexDict["精华数量"]));        //精华数量
        template.fightAnimId = uint.Parse(reader.GetString(columnNameToIndexDict["战斗形象ID"]));      //战斗形象ID
        template.stratagySkillId = uint.Parse(reader.GetString(columnNameToIndexDict["策略技"]));     //策略技
        template.priceBase = uint.Parse(reader.GetString(columnNameToIndexDict["身价基础值"]));      //身价基础值
        template.priceGrowth = uint.Parse(reader.GetString(columnNameToIndexDict["身价成长值"]));       //身价成长值
        // Replaces any cached record with the same ID.
        allItems[template.Id] = template;
    }

    public void LoadAllWarrior()
    {
        // Because the cache is cleared first, a failed read leaves it empty or holding only the
        // rows parsed before the failure.
        allItems.Clear();
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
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

                InsertData(reader);
            }

            reader.Close();

        }
        catch (System.Exception )
        {
            // Unlike the single-row path, this log omits the exception itself.
            Debug.LogError(configName + " not found!");
        }
    }
    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            // Built once per config object and then reused for every query.
            columnNameToIndexDict = new Dictionary<string, int>();
            // ID
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            // 职业
            columnNameToIndexDict.Add("职业", reader.GetOrdinal(Utility.Base64Encode("职业")));
            // 性别
            columnNameToIndexDict.Add("性别", reader.GetOrdinal(Utility.Base64Encode("性别")));
            // 成长特质
            columnNameToIndexDict.Add("成长特质", reader.GetOrdinal(Utility.Base64Encode("成长特质")));
            // 数值表ID
            columnNameToIndexDict.Add("数值表ID", reader.GetOrdinal(Utility.Base64Encode("数值表ID")));
            // 气血成长
            columnNameToIndexDict.Add("气血成长", reader.GetOrdinal(Utility.Base64Encode("气血成长")));
            // 内功成长
            columnNameToIndexDict.Add("内功成长", reader.GetOrdinal(Utility.Base64Encode("内功成长")));
            // 外功成长
            columnNameToIndexDict.Add("外功成长", reader.GetOrdinal(Utility.Base64Encode("外功成长")));
            // 轻功成长
            columnNameToIndexDict.Add("轻功成长", reader.GetOrdinal(Utility.Base64Encode("轻功成长")));
            // 耐力成长
            columnNameToIndexDict.Add("耐力成长", reader.GetOrdinal(Utility.Base64Encode("耐力成长")));
            // 暴击成长
            columnNameToIndexDict.Add("暴击成长", reader.GetOrdinal(Utility.Base64Encode("暴击成长")));
            // 格挡成长
            columnNameToIndexDict.Add("格挡成长", reader.GetOrdinal(Utility.Base64Encode("格挡成长")));
            // 天赋技能ID
            columnNameToIndexDict.Add("天赋技能ID", reader.GetOrdinal(Utility.Base64Encode("天赋技能ID")));
            // 天赋技能等级
            columnNameToIndexDict.Add("天赋技能等级", reader.GetOrdinal(Utility.Base64Encode("天赋技能等级")));
            // 技能装备槽数量
            columnNameToIndexDict.Add("技能装备槽数量", reader.GetOrdinal(Utility.Base64Encode("技能装备槽数量")));
            // 喜欢对象x3
            // 喜欢心数x3
            for (int i = 1; i < 4;i++)
            {
                // Concatenating the int i gives the same text as i.ToString(), so these keys match
                // the lookups in InsertData.
                columnNameToIndexDict.Add("喜欢对象" + i, reader.GetOrdinal(Utility.Base64Encode("喜欢对象" + i.ToString())));
                columnNameToIndexDict.Add("喜欢心数" + i, reader.GetOrdinal(Utility.Base64Encode("喜欢心数" + i.ToString())));
                // 讨厌对象x3
                // 讨厌心数x3
                columnNameToIndexDict.Add("讨厌对象" + i, reader.GetOrdinal(Utility.Base64Encode("讨厌对象" + i.ToString())));
                columnNameToIndexDict.Add("讨厌心数" + i, reader.GetOrdinal(Utility.Base64Encode("讨厌心数" + i.ToString())));
            }
            // 缘份x6
            for (int i = 1; i < 7; i++)
            {
                columnNameToIndexDict.Add("缘分" + i, reader.GetOrdinal(Utility.Base64Encode("缘分" + i.ToString())));
            }
            // 精华ID
            columnNameToIndexDict.Add("精华ID", reader.GetOrdinal(Utility.Base64Encode("精华ID")));
            // 精华数量
            columnNameToIndexDict.Add("精华数量", reader.GetOrdinal(Utility.Base64Encode("精华数量")));
            // 战斗形象ID
            columnNameToIndexDict.Add("战斗形象ID", reader.GetOrdinal(Utility.Base64Encode("战斗形象ID")));
            // 策略技
            columnNameToIndexDict.Add("策略技", reader.GetOrdinal(Utility.Base64Encode("策略技")));
            // 身价基础值
            columnNameToIndexDict.Add("身价基础值", reader.GetOrdinal(Utility.Base64Encode("身价基础值")));
            // 身价成长值
            columnNameToIndexDict.Add("身价成长值", reader.GetOrdinal(Utility.Base64Encode("身价成长值")));
        }
    }

}
