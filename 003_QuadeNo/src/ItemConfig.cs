using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;
using data;

/// <summary>
/// The item table (every template id: warriors, souls, equipment, skills, gems, boxes …), read whole
/// from the database on first use.
/// </summary>
public class ItemConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "物品类型", "品质", "子表ID", "名称", "图集", "图标", "特效", "说明",
        "等同标志", "合成数量", "出售掉落", "下一品质ID" };
    // The two item types of boxes (a box item's sub-table id is its box id).
    private const uint ITEM_TYPE_BOX = 100;
    private const uint ITEM_TYPE_BOX2 = 106;
    private Dictionary<uint, ItemBase> allItems = new Dictionary<uint, ItemBase>();
    // Warrior template id -> the template of the next quality, 0 at the top.
    private Dictionary<uint, uint> nextWarriorIds = new Dictionary<uint, uint>();

    public ItemConfig(string name) : base(name) { tableIndex = "ID"; }

    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public ItemBase GetItemById(uint id)
    {
        LoadAllItems();
        if (!allItems.ContainsKey(id))
        {
            Debug.LogError(configName + " not found! ID: " + id);
            return null;
        }
        return allItems[id];
    }

    /// <summary>
    /// The treasure whose fragments are the items of the given type standing for it (their
    /// EqualityFlag); null when no item is a fragment of it.
    /// </summary>
    public RobInfoBase GetRobInfoByEquleFlag(EItemType type, uint flag)
    {
        LoadAllItems();
        RobInfoBase info = new RobInfoBase();
        info.equleFlag = flag;
        info.templateId = flag;
        foreach (ItemBase item in allItems.Values)
        {
            if (item.ItemType == (uint)type && item.EqualityFlag == flag)
            {
                info.fragments.Add(item.ItemID);
            }
        }
        if (info.fragments.Count == 0)
        {
            return null;
        }
        info.fragments.Sort();
        return info;
    }

    public uint GetNextWarriorTemplateId(uint id)
    {
        LoadAllItems();
        uint next = 0;
        nextWarriorIds.TryGetValue(id, out next);
        return next;
    }

    /// <summary>
    /// The item id of the box item whose sub-table id is the box id; 0 when none.
    /// </summary>
    public uint GetTemplateIdByBoxId(uint id)
    {
        LoadAllItems();
        foreach (ItemBase item in allItems.Values)
        {
            if ((item.ItemType == ITEM_TYPE_BOX || item.ItemType == ITEM_TYPE_BOX2) && item.SublistID == id)
            {
                return item.ItemID;
            }
        }
        return 0;
    }

    /// <summary>
    /// The first item (lowest id) of an item type, e.g. the world speaker; 0 when none.
    /// </summary>
    public uint GetFirstItemIdByType(uint itemType)
    {
        LoadAllItems();
        uint found = 0;
        foreach (ItemBase item in allItems.Values)
        {
            if (item.ItemType == itemType && (found == 0 || item.ItemID < found))
            {
                found = item.ItemID;
            }
        }
        return found;
    }

    public void LoadAllItems()
    {
        if (allItems.Count > 0)
        {
            return;
        }
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        try
        {
            while (reader.Read())
            {
                InitColumnNameToIndexDict(reader);
                ItemBase item = new ItemBase();
                item.ItemID = U(reader, "ID");
                item.ItemType = U(reader, "物品类型");
                item.Quality = U(reader, "品质");
                item.SublistID = U(reader, "子表ID");
                item.m_ItemName = LanguageManager.Instance.GetTextById(S(reader, "名称"));
                item.m_AtlasPath = S(reader, "图集");
                item.m_SpriteName = S(reader, "图标");
                item.effect = LanguageManager.Instance.GetTextById(S(reader, "特效"));
                item.explain = LanguageManager.Instance.GetTextById(S(reader, "说明"));
                item.EqualityFlag = U(reader, "等同标志");
                item.composeNum = U(reader, "合成数量");
                item.sellLoot = U(reader, "出售掉落");
                nextWarriorIds[item.ItemID] = U(reader, "下一品质ID");
                allItems[item.ItemID] = item;
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError(configName + " load failed! Exception: " + e);
        }
    }

    private string S(SqliteDataReader reader, string column)
    {
        return reader.GetString(columnNameToIndexDict[column]);
    }

    private uint U(SqliteDataReader reader, string column)
    {
        return uint.Parse(reader.GetString(columnNameToIndexDict[column]));
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (null == columnNameToIndexDict)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            foreach (string column in COLUMNS)
            {
                columnNameToIndexDict.Add(column, reader.GetOrdinal(Utility.Base64Encode(column)));
            }
        }
    }
}
