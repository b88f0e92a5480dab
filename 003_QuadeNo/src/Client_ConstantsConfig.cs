/*
 * Serves client constants by numeric id. Each is stored as a string and converted on demand to a
 * float or a JSON array. Values come either in bulk from FxConfig text or one row at a time from
 * the SQLite table named by configName, keyed by the same column set as tableIndex.
 * GetConstantStringById is the single source for both typed getters, so caching and not-found
 * handling all happen there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;
using UnityEngine;

public class constansBase
{
    public uint ID;
    public string Value;
}

public class Client_ConstantsConfig : QuadeNoConfigBase
{
    /// <summary>
    /// The numbers are the ids looked up in the table. A member with no explicit value takes the
    /// previous value plus one, so Audio_FightPlayRate is 202 and NewMessage_CheckCD is 302.
    /// </summary>
    public enum ContantsName
    {
        ConstNone = 0,
        RefiningCost = 1,
        numericRefiningCost = 2,
        FosterCost = 3,
        WarriorCardStart = 4,
        AddMonsterKillNum = 5,
        SoulEffect = 6,
        ClearAdventureCDCost = 7,
        StandardResolution = 8,
        BuildNameSize = 9,
        WarriorCardInstallSize = 10,
        AttackedAniTime = 11,
        AttackAniDelayTime = 12,
        SynthesisBook4 = 13,
        SynthesisBook6 = 14,
        SynthesisBook8 = 15,
        WarriorCardWidth = 16,
        WarriorCardHeight = 17,
        ScrollListGap = 18,
        HeroMoveSpeed = 19,
        WorldWavePrimiPosY = 20,
        WorldWaveOverPosY = 21,
        ContinuousLoginRewardDay = 22,
        MapCamSize = 23,
        NoticeWaveTime = 24,
        NextNoticeWaveTime = 25,
        FramentaryHelpMonsterId = 26,
        FramentaryInsertLevel = 27,
        OtherPlayerMaxNum = 28,
        Zillinaire_PVE_MinLevel = 29,
        RoleDevelopItem = 30,
        FirstRechargeToVipLevel = 31,
        OtherPlayerPrimiNum = 32,
        WorldBossCrisisRate = 33,
        SortedItemTypeList = 34,
        FB_HelpHand_MaxLv = 35,
        IsOpenVIP = 36,
        WulinOpenDungeon = 37,
        LunJian_MaxScore = 38,
        Fight_JumpOver = 100,
        WorldChat_LevelLimit = 101,
        CHAT_VIP_SHOW = 102,
        Audio_FightIdRange = 201,
        Audio_FightPlayRate,
        Audio_FightComposeSkillPlayRate = 203,
        Audio_NPCPlayRate = 211,
        Audio_ActivityPlayRate = 212,
        Audio_DiziPlayRate = 213,
        Audio_AdventurePaths = 214,
        DungeonRespectRate = 215,
        NewMessage_KeepTime = 301,
        NewMessage_CheckCD,
        FightLoot_LevelLimit = 401,
        Fight_AddSpeedOpen = 402,
        Fight_3XSpeed = 403,
        HeroGreenUpBlueDungeonId = 500,
        HeroBlueUpPurpleDungeonId = 501,
        MysteriousStoreLowWarriorId = 600,
        MysteriousStoreHighWarriorId = 601,
        MysteriousStoreSuperWarriorId = 602,
        SlaverFreeListRefreshListCD = 701,
        Bag_EquipBagLimitNum = 801,
        Bag_SkillBagLimitNum = 802,
        WorldBoss_AttckRole = 901,
    }

    /// <summary>
    /// Keys are boxed uint ids and values are constansBase entries.
    /// </summary>
    private Hashtable allItems = new Hashtable();

    public Client_ConstantsConfig(string name) : base(name)
    {
        tableIndex = "枚举";
    }
    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if (!config.LoadConfigFromText(text))
        {
            return false;
        }
        // Clearing makes a text load replace everything, including constants fetched earlier from
        // the database.
        allItems.Clear();
        for (int i = 0; i < config.GetCount(); ++i)
        {
            constansBase aConstansBase = new constansBase();

            aConstansBase.ID = uint.Parse(config.GetString(i, "枚举"));
            aConstansBase.Value = config.GetString(i, "值");

            // A repeated id in the text throws from Add.
            allItems.Add(aConstansBase.ID, aConstansBase);
        }
        return true;
    }

    public float GetConstantFloatValueById(uint id)
    {
        // Id 0, the ConstNone value, returns 0 without any lookup.
        if (id == 0)
        {
            return 0f;
        }    
        string value = GetConstantStringById(id);
        // A missing or unreadable constant comes back as an empty string, which maps to 0 here
        // instead of reaching float.Parse.
        if (string.IsNullOrEmpty(value))
        {
            return 0f;
        }
        // A value that is not numeric throws from float.Parse to the caller.
        return float.Parse(value);        
    }
    public ArrayList GetConstantArrayById(uint id)
    {
        if (id == 0)
        {
            return null;
        }
        string value = GetConstantStringById(id);
        // A JSON array is expected; any other decoded result becomes null through the as cast.
        return MiniJSON.jsonDecode(value) as ArrayList;         
    }
    public string GetConstantStringById(uint id)
    {
        if (id == 0)
        {
            return string.Empty;
        }

        // Only a miss queries the database; once a constant is cached, it is not read again.
        if (!allItems.ContainsKey(id))
        {
            SqliteDataReader aReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName,
                                                                                        Utility.Base64Encode("枚举"), id));
            if (null == aReader)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return string.Empty;
            }
            if (!aReader.HasRows)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return string.Empty;
            }
            try
            {
                if (aReader.Read())
                {
                    InitColumnNameToIndexDict(aReader);
                    constansBase aConstantsBase = new constansBase();                    
                    aConstantsBase.ID = uint.Parse(aReader.GetString(columnNameToIndexDict["枚举"]));
                    // The value stays a raw string; conversion happens in the typed getters.
                    aConstantsBase.Value = aReader.GetString(columnNameToIndexDict["值"]);                                      
                    allItems.Add(aConstantsBase.ID, aConstantsBase);
                }
                aReader.Close();                
            }
            catch (Exception ex)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + ex.ToString());
                return string.Empty;
            }
        }
        // The entry is read under the requested id, which equals the row ID because the query
        // filtered on it.
        return (allItems[id] as constansBase).Value;
    }

    #region 列属性
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("枚举", reader.GetOrdinal(Utility.Base64Encode("枚举")));
            columnNameToIndexDict.Add("值", reader.GetOrdinal(Utility.Base64Encode("值")));
		}
	}
	#endregion
}
