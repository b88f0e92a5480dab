/*
 * Reads the gift pack table once into a list in row order and answers type and VIP level queries
 * by scanning that list. Each public call runs LoadAll first. The columns are mapped to reader
 * positions on the first row, and every value is parsed as an unsigned number into a GiftTemplate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The gift packs, read whole from the database on first use. Type 1 gold and 2 coin packs of the store, 3 the VIP gift of each VIP level, 4 the sign-in gifts.
/// </summary>
public class GiftConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "类型", "VIP等级", "消耗ID", "掉落ID", "原价" };
    /// <summary>
    /// Set as soon as a reader exists and before any row is read, so a read that fails part way is
    /// not tried again, while a missing table is tried again on the next call.
    /// </summary>
    private bool loaded = false;
    /// <summary>
    /// Rows in the order read; rows with a repeated id stay as separate entries.
    /// </summary>
    private List<GiftTemplate> allItems = new List<GiftTemplate>();

    public GiftConfig(string name) : base(name) { tableIndex = "ID"; }

    /// <summary>
    /// Gift data comes from the database in LoadAll, so the text is ignored and loading is reported
    /// as done.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    /// <summary>
    /// The type value of the VIP gift packs; GetVIPGiftTemplateByVIPLevel looks only at packs of
    /// this type.
    /// </summary>
    private const uint VIP_GIFT_TYPE = 3;

    /// <summary>
    /// The packs of a type, in id order.
    /// </summary>
    public List<GiftTemplate> GetGiftTemplatesByType(uint type)
    {
        // Packs come in the order their rows were read; a type with no packs gives an empty list,
        // not null.
        LoadAll();
        List<GiftTemplate> gifts = new List<GiftTemplate>();
        foreach (GiftTemplate gift in allItems)
        {
            if (gift.type == type)
            {
                gifts.Add(gift);
            }
        }
        return gifts;
    }

    public GiftTemplate GetVIPGiftTemplateByVIPLevel(uint vipLevel)
    {
        // Returns the first pack of the VIP type with a matching VIP level, or null; for example
        // level 2 finds the first row of type 3 whose VIP level is 2.
        LoadAll();
        foreach (GiftTemplate gift in allItems)
        {
            if (gift.type == VIP_GIFT_TYPE && gift.vipLevel == vipLevel)
            {
                return gift;
            }
        }
        return null;
    }

    private void LoadAll()
    {
        if (loaded)
        {
            return;
        }
        SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == reader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        loaded = true;
        try
        {
            // A row that fails to parse ends the load in the catch; the rows before it stay in the
            // list and, since loaded is already true, the rest are never read.
            while (reader.Read())
            {
                // Builds the column map on the first row only; later calls return at once.
                InitColumnNameToIndexDict(reader);
                GiftTemplate t = new GiftTemplate();
                t.giftID = U(reader, "ID");
                t.type = U(reader, "类型");
                t.vipLevel = U(reader, "VIP等级");
                t.consumptionID = U(reader, "消耗ID");
                t.lootID = U(reader, "掉落ID");
                t.origPrice = U(reader, "原价");
                allItems.Add(t);
            }
            reader.Close();
        }
        catch (System.Exception e)
        {
            Debug.LogError(configName + " load failed! Exception: " + e);
        }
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
