/*
 * Loads combination skills, each tying up to five warrior templates to one skill, from the SQLite
 * table named by configName. Both public lookups call GetAllData first. It reads the whole table
 * once and fills two maps: skills by id, and each listed warrior to the skill that contains it.
 * The text loader does nothing and returns true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;
public class ComposeSkillBase
{
    public uint Id;
    /// <summary>
    /// Replaced with a fresh list for every row read from the database.
    /// </summary>
    public List<uint> warriors = new List<uint>();
    public uint skillId;
    public uint angerPower;
    public string karmaName;
    public string clipPath;
}

public class ComposeSkillConfig : QuadeNoConfigBase
{
    private Dictionary<uint, ComposeSkillBase> allItems = new Dictionary<uint, ComposeSkillBase>();
    /// <summary>
    /// A reverse index filled alongside allItems. A warrior that appears in several skills maps to
    /// the last one read.
    /// </summary>
    private Dictionary<uint, uint> warriorId2ComposeSkillId = new Dictionary<uint, uint>(); 

    public ComposeSkillConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public ComposeSkillBase GetComposeSkillById(uint id)
    {
        GetAllData();
        if(!allItems.ContainsKey(id))
        {
            return null;
        }
        return allItems[id];
    }

    public uint GetComposeSkillIdByWarriorTemplateId(uint id)
    {
        // Returns 0 for warriors that belong to no combination skill.
        GetAllData();
        if(warriorId2ComposeSkillId.ContainsKey(id))
        {
            return warriorId2ComposeSkillId[id];
        }
        return 0;
    }
    
    private void GetAllData()
    {
        // The load is skipped while any skill is cached, so an empty or unreadable table is
        // queried again on every call.
        if (allItems.Count != 0)
        {
            return;
        }
        SqliteDataReader aReader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
        if (null == aReader)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        if (!aReader.HasRows)
        {
            Debug.LogError(configName + " not found!");
            return;
        }
        try
        {
            while (aReader.Read())
            {
                InitColumnNameToIndexDict(aReader);
                ComposeSkillBase aComposeSkill = new ComposeSkillBase();
                aComposeSkill.Id = uint.Parse(aReader.GetString(columnNameToIndexDict["ID"]));
                aComposeSkill.warriors = new List<uint>();
                // Warrior columns are numbered 1 to 5, and zero marks an empty slot that is
                // skipped. For example, row 7 with warriors 101, 0, 102, 0, 0 gets warriors [101,
                // 102] and maps both 101 and 102 to 7.
                for (int i = 1; i <= 5; i++)
                {
                    uint warriorId = uint.Parse(aReader.GetString(columnNameToIndexDict["侠客" + i]));
                    if (warriorId != 0)
                    {
                        aComposeSkill.warriors.Add(warriorId);
                        if (warriorId2ComposeSkillId.ContainsKey(warriorId))
                        {
                            // A duplicate is logged but still overwrites the earlier mapping on
                            // the next line.
                            Debug.LogError("Compose skill repeated warriorId: " + warriorId +"Compose Skill id:" + aComposeSkill.Id);
                        }
                        warriorId2ComposeSkillId[warriorId] = aComposeSkill.Id;
                    }
                }
                aComposeSkill.skillId = uint.Parse(aReader.GetString(columnNameToIndexDict["技能ID"]));
                aComposeSkill.angerPower = uint.Parse(aReader.GetString(columnNameToIndexDict["怒气"]));
                aComposeSkill.clipPath = aReader.GetString(columnNameToIndexDict["语音"]);
                // Stored as text resolved through LanguageManager, while clipPath keeps the raw
                // column value.
                aComposeSkill.karmaName = LanguageManager.Instance.GetTextById(aReader.GetString(columnNameToIndexDict["缘分名称"]));
                allItems[aComposeSkill.Id] = aComposeSkill;
            }
            aReader.Close();
        }
        catch (Exception ex)
        {
            Debug.LogError(configName + " not found!. Exception: " + ex.ToString());
        }
    }

    #region 列属性
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (null == columnNameToIndexDict)
		{
			columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            // Registers the five warrior columns under the same names the load loop builds.
            for(int i = 1; i <= 5; ++i)
            {
                columnNameToIndexDict.Add("侠客" + i, reader.GetOrdinal(Utility.Base64Encode("侠客" + i)));
            }
            columnNameToIndexDict.Add("技能ID", reader.GetOrdinal(Utility.Base64Encode("技能ID")));
            columnNameToIndexDict.Add("怒气", reader.GetOrdinal(Utility.Base64Encode("怒气")));
            columnNameToIndexDict.Add("缘分名称", reader.GetOrdinal(Utility.Base64Encode("缘分名称")));
            columnNameToIndexDict.Add("语音", reader.GetOrdinal(Utility.Base64Encode("语音")));
		}
	}
	#endregion
}
