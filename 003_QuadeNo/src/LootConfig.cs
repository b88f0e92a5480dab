/*
 * Loads loot tables from a SQLite config one row at a time on first request, caches them by ID,
 * and turns a cached table into either a display string or a protobuf reward message. GetLootById
 * is the only way into the cache, and both GetLootStrById and GetRewardFromLoot go through it. On
 * the first row it reads, it calls InitColumnNameToIndexDict to build a map from column names to
 * ordinals, which later reads reuse. LoadConfigFromText parses nothing, so every table is fetched
 * lazily. Column names are Base64-encoded before being used, both in the ID filter and in ordinal
 * lookups.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Text;
using data;
using QuadeNo;

/// <summary>
/// 掉落表
/// </summary>
public class LootConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Parsed tables keyed by loot ID. Only GetLootById adds entries, and nothing removes them; a
    /// failed lookup stores nothing, so the next call queries the database again.
    /// </summary>
    private Dictionary<uint, LootBase> allItems = new Dictionary<uint, LootBase>();


	public LootConfig(string name):base(name)
    {
        // Column name used in the WHERE clause of GetLootById, after Base64 encoding.
        this.tableIndex = "ID";
    }

 
    /// <summary>
    /// Returns true without reading the text; rows are loaded on demand by GetLootById instead.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        //如果部分解析，按需取出需要的信息，则为空，不需要额外解析数据
        return true;
    }

    #region Interface

    /// <summary>
    /// Builds "nameXcount" segments, each followed by intervalStr: param totals first (text looked
    /// up by the enum name), then item totals (by item name). For example, params {1:100} and items
    /// {5:2} with interval "," give "&lt;param text&gt;X100,&lt;item name&gt;X2". An ID of 0 or an
    /// unknown ID yields an empty string.
    /// </summary>
    public string GetLootStrById(uint id,string intervalStr)
    {
        if (id == 0)
            return string.Empty;

        string lootContent = string.Empty;
        LootBase loot = GetLootById(id);
        if (loot == null)
            return lootContent;

        foreach (var eParam in loot.allPrograms.Keys)
        {
            // Skips zero totals and the remaining-count param. Param TC entries and TC items below
            // 10000 are stored as 0 by GetLootById, so random drops never appear in this text.
            if (loot.allPrograms[eParam] == 0 || eParam == (uint)EParamAwardType.PAT_AWARD_REMAIN_NUM)
                continue;
            lootContent += LanguageManager.Instance.GetTextById(((EParamAwardType)eParam).ToString()) +
                "X" + loot.allPrograms[eParam] + intervalStr;
        }
        foreach (var eItemId in loot.allItems.Keys)
        {
            // Items missing from the item config are left out without any message.
            ItemBase item = ConfigInstance.Instance().GetItem(eItemId);
            if (item == null)
                continue;

            if (loot.allItems[eItemId] == 0)
                continue;

            lootContent += Utility.GetStringFromUnicode(item.m_ItemName) + "X" + loot.allItems[eItemId] + intervalStr;
        }

        // Strips the separator after the last segment; for "AX1,BX2," with a one-character
        // interval the result is "AX1,BX2". The length check keeps Substring from getting a
        // negative length when nothing was appended.
        if (lootContent.Length >= intervalStr.Length)
            lootContent = lootContent.Substring(0, lootContent.Length - intervalStr.Length);

        return lootContent;
    }

    /// <summary>
    /// 获取一个掉落表的奖励内容
    /// </summary>
    public PBLootReward GetRewardFromLoot(uint id)
    {
        // An ID of 0 returns null, but an unknown ID returns an empty reward, so callers have to
        // handle both cases.
        if (id == 0)
            return null;

        PBLootReward reward = new PBLootReward();
        LootBase loot = GetLootById(id);
        if (loot == null)
            return reward;

        //这里是一定掉落的道具，不能放在保底的掉落表里（保证掉落的道具数量必须是1，如果需要掉落多件道具，应该新增一个表）
        foreach (LootItem lootItem in loot.allLootItemWithRate)
        {
            PBEquip equip;
            PBTemplateItemLootAward templateItem;

            // Every fixed slot item is added without rolling its lootRate. Equipment becomes one
            // PBEquip that ignores num, while other items carry num.
            ItemBase item = ConfigInstance.Instance().GetItem(lootItem.itemId);

            if ((EItemType)item.ItemType == EItemType.EQUIP)
            {
                equip = new PBEquip();
                equip.template_id = item.ItemID;
                reward.equips.Add(equip);
            }
            else
            {
                templateItem = new PBTemplateItemLootAward();
                templateItem.template_id = item.ItemID;
                templateItem.num = lootItem.num;
                reward.template_awards.Add(templateItem);
            }
        }

        //这里是一定掉落的道具，不能放在保底的掉落表里（保证掉落的道具数量必须是1，如果需要掉落多件道具，应该新增一个表）
        foreach (TC tc in loot.m_ListTC1)
        {
            PBEquip equip;
            PBTemplateItemLootAward templateItem;
            // TC entries are also added without checking m_Percentage, including those that
            // GetLootById counted as 0 in allItems.
            ItemBase item = ConfigInstance.Instance().GetItem(tc.m_ItemId);
            if ((EItemType)item.ItemType == EItemType.EQUIP)
            {
                equip = new PBEquip();
                equip.template_id = item.ItemID;
                reward.equips.Add(equip);
            }
            else
            {
                templateItem = new PBTemplateItemLootAward();
                templateItem.template_id = item.ItemID;
                templateItem.num = tc.m_Num;
                reward.template_awards.Add(templateItem);
            }
        }

        //这里是一定掉落的参数
        foreach (LootParam param in loot.allLootParamWithRate)
        {
            // Covers both fixed slot params and param TC entries, without rolling. A zero num
            // skips the entry after paramAward has already been built.
            PBParamLootAward paramAward = new PBParamLootAward();
            paramAward.param_award_type = param.ParamId;

            uint value = param.num;
            if (value == 0)
                continue;

            paramAward.value = value;

            reward.param_awards.Add(paramAward);
        }

        return reward;
    }



    #endregion Interface

    /// <summary>
    /// 通过ID获取掉落表
    /// </summary>
    public LootBase GetLootById(uint id)
    {
		if (id == 0)
			return null;
			
        // On a cache miss, the code queries a single row whose encoded ID column matches id.
        if (!allItems.ContainsKey(id))
        {
            #region 解析奖励表

            var reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode(tableIndex), id));
            if (reader == null)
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
                // Only the first row is parsed; any further matching rows are ignored.
                if (reader.Read())
                {
                    // The column map is built once per instance, from the first row ever read.
                    InitColumnNameToIndexDict(reader);
                    LootBase loot = new LootBase();

                    loot.id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
                    //掉落参数
                    for (int i = 1; i < 5; ++i)
                    {
                        // Slots 1 to 4 each hold a type, a base value and a rate. A type of 0
                        // marks the slot as empty, and the whole slot is skipped.
                        string lootParam = string.Format("掉落参数{0}类型", i);
                        string lootParamBase = string.Format("掉落参数{0}基准值", i);
                        string lootRateParam = string.Format("掉落参数{0}几率", i);

                        uint paramId = uint.Parse(reader.GetString(columnNameToIndexDict[lootParam]));
                        if (paramId == 0)
                            continue;
                        uint ParamBase = uint.Parse(reader.GetString(columnNameToIndexDict[lootParamBase]));

                        LootParam param = new LootParam();

                        param.ParamId = paramId;
                        param.num = ParamBase;
                        param.lootRate = uint.Parse(reader.GetString(columnNameToIndexDict[lootRateParam]));

                        loot.allLootParamWithRate.Add(param);

                        // allPrograms adds up base values per param type, while
                        // allLootParamWithRate keeps one entry per slot. Two slots of type 3 with
                        // bases 50 and 20 give allPrograms[3] = 70 and two LootParam entries.
                        if (!loot.allPrograms.ContainsKey(paramId))
                        {
                            loot.allPrograms[paramId] = uint.Parse(reader.GetString(columnNameToIndexDict[lootParamBase]));
                        }
                        else
                        {
                            loot.allPrograms[paramId] += uint.Parse(reader.GetString(columnNameToIndexDict[lootParamBase]));
                        }
                        
                       
                        
                    }
                    //掉落道具
                    for (int i = 1; i < 5; ++i)
                    {
                        string lootItemID = string.Format("掉落道具{0}ID", i);
                        string lootItemNum = string.Format("掉落道具{0}最小值", i);
                        string lootItemRate = string.Format("掉落道具{0}几率", i);

                        uint lootItemId = uint.Parse(reader.GetString(columnNameToIndexDict[lootItemID]));
                        if (lootItemId == 0)
                            continue;
                        // allItems adds up minimum counts per item ID, and AllItemIDs gets each ID
                        // once. Item 7 with 2 in slot 1 and 1 in slot 3 gives allItems[7] = 3 and
                        // two LootItem entries.
                        if (!loot.allItems.ContainsKey(lootItemId))
                        {
                            loot.allItems[lootItemId] = uint.Parse(reader.GetString(columnNameToIndexDict[lootItemNum]));

                            loot.AllItemIDs.Add(lootItemId);
                        }
                        else
                        {
                            loot.allItems[lootItemId] += uint.Parse(reader.GetString(columnNameToIndexDict[lootItemNum]));
                        }

                        LootItem lootItem = new LootItem();

                        lootItem.itemId = lootItemId;
                        lootItem.num = uint.Parse(reader.GetString(columnNameToIndexDict[lootItemNum]));
                        lootItem.lootRate = uint.Parse(reader.GetString(columnNameToIndexDict[lootItemRate]));

                        loot.allLootItemWithRate.Add(lootItem);

                        // Any slot with a rate below Consts.PERCENT_BASE marks the table as having
                        // random items.
                        if (lootItem.lootRate < Consts.PERCENT_BASE)
                            loot.hasRandomItem = true;
                    }

                    //掉落TC库道具
                    for (int i = 1; i < 4; ++i)
                    {
                        // Each column holds a JSON array of [itemId, percentage, num] arrays; this
                        // loop reads columns 1 to 3.
                        string lootItemID = string.Format("TC库{0}", i);
                        string strTC = reader.GetString(columnNameToIndexDict[lootItemID]);
                        System.Collections.ArrayList TCList = MiniJSON.jsonDecode(strTC) as System.Collections.ArrayList;
                        if (TCList.Count > 0)
                        {
                            foreach (System.Collections.ArrayList arr in TCList)
                            {
                                // An entry whose item ID is already in allItems, from fixed slots
                                // or from an earlier TC entry, is skipped completely and not added
                                // to m_ListTC1 either, so the first occurrence wins.
                                if (!loot.allItems.ContainsKey(uint.Parse(arr[0].ToString())))
                                {
                                    uint tcItemId = uint.Parse(arr[0].ToString());
                                    uint tcNum = uint.Parse(arr[2].ToString());
                                    uint tcPercentage = uint.Parse(arr[1].ToString());
                                    // [12, 10000, 3] stores allItems[12] = 3, while [13, 2500, 1]
                                    // stores allItems[13] = 0, which the display string then
                                    // omits.
                                    if (tcItemId != 0)
                                    {
                                        //必定掉落的道具才计入数量
                                        if (tcPercentage >= 10000)
                                        {
                                            loot.allItems[tcItemId] = tcNum;
                                        }
                                        else
                                        {
                                            loot.allItems[tcItemId] = 0;
                                        }
                                        loot.AllItemIDs.Add(tcItemId);
                                    }

                                    // An entry with item ID 0 still adds a TC record here, even
                                    // though it was left out of allItems.
                                    TC pTC = new TC();
                                    pTC.m_ItemId = tcItemId;
                                    pTC.m_Percentage = uint.Parse(arr[1].ToString());
                                    pTC.m_Num = uint.Parse(arr[2].ToString());
                                    loot.m_ListTC1.Add(pTC);
                                }
                            }
                            // Any non-empty list sets hasRandomItem, even when every entry is
                            // guaranteed.
                            loot.hasRandomItem = true;
                        }
                    }

                    //掉落TC库参数
                    for (int i = 1; i < 2; i += 1)
                    {
                        // Only column 1 is read. Its arrays are ordered [paramId, num, rate],
                        // which differs from the item TC order.
                        string lootItemID = string.Format("参数TC库{0}", i);
                        string strTC = reader.GetString(columnNameToIndexDict[lootItemID]);
                        System.Collections.ArrayList TCList = MiniJSON.jsonDecode(strTC) as System.Collections.ArrayList;
                        if (TCList.Count > 0)
                        {
                            foreach (System.Collections.ArrayList arr in TCList)
                            {
                                if (!loot.allPrograms.ContainsKey(uint.Parse(arr[0].ToString())))
                                {
                                    // Stored as 0 so that GetLootStrById skips it. A param type
                                    // already set by a fixed slot skips the whole entry.
                                    loot.allPrograms[uint.Parse(arr[0].ToString())] = 0;

                                    LootParam param = new LootParam();

                                    param.ParamId = uint.Parse(arr[0].ToString());
                                    param.num = uint.Parse(arr[1].ToString());
                                    param.lootRate = uint.Parse(arr[2].ToString());

                                    loot.allLootParamWithRate.Add(param);
                                }
                                
                            }
                        }
                    }

                    // Cached under the ID parsed from the row.
                    allItems[loot.id] = loot;
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // Any parse failure or missing dictionary key lands here and returns null, with
                // nothing cached.
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return null;
            }
            #endregion

        }

        return allItems[id];
    }
    

    /// <summary>
    /// Maps each logical column name to its ordinal, looking up each name in Base64-encoded form.
    /// The null guard makes this run once per instance. It registers TC columns 1 to 4 and param TC
    /// columns 1 to 2.
    /// </summary>
    protected override void InitColumnNameToIndexDict(Mono.Data.Sqlite.SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            for (int i = 1; i < 5; ++i)
            {
                string lootParam = string.Format("掉落参数{0}类型", i);
                columnNameToIndexDict.Add(lootParam, reader.GetOrdinal(Utility.Base64Encode(lootParam)));
                lootParam = string.Format("掉落参数{0}基准值", i);
                columnNameToIndexDict.Add(lootParam, reader.GetOrdinal(Utility.Base64Encode(lootParam)));
                lootParam = string.Format("掉落参数{0}几率", i);
                columnNameToIndexDict.Add(lootParam, reader.GetOrdinal(Utility.Base64Encode(lootParam)));
            }
            for (int i = 1; i < 5; ++i)
            {
                string lootParam = string.Format("掉落道具{0}ID", i);
                columnNameToIndexDict.Add(lootParam, reader.GetOrdinal(Utility.Base64Encode(lootParam)));
                lootParam = string.Format("掉落道具{0}最小值", i);
                columnNameToIndexDict.Add(lootParam, reader.GetOrdinal(Utility.Base64Encode(lootParam)));
                lootParam = string.Format("掉落道具{0}几率", i);
                columnNameToIndexDict.Add(lootParam, reader.GetOrdinal(Utility.Base64Encode(lootParam)));
            }
            for (int i = 1; i < 5; ++i)
            {
                string lootParam = string.Format("TC库{0}", i);
                columnNameToIndexDict.Add(lootParam, reader.GetOrdinal(Utility.Base64Encode(lootParam)));
            }
            for (int i = 1; i < 3; ++i)
            {
                string lootParam = string.Format("参数TC库{0}", i);
                columnNameToIndexDict.Add(lootParam, reader.GetOrdinal(Utility.Base64Encode(lootParam)));
            }
        }
    }
}
