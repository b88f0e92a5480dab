/*
 * Loads the skill table from the config database into a dictionary by ID the first time a skill is
 * asked for, and turns a skill's power rates into a short text naming the powers it draws on.
 * GetSkillById and any outside call to LoadAllSkill share the one load. U parses the numeric
 * cells, and InitColumnNameToIndexDict maps header names to reader columns once.
 */
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using QuadeNo;

/// <summary>
/// The skill table, read whole from the database on first use.
/// </summary>
public class SkillConfig : QuadeNoConfigBase
{
    private static readonly string[] COLUMNS = { "ID", "技能类型", "技能分类", "攻击类型", "外功率", "内功率", "轻功率", "伤害率",
        "心法属性", "心法值类型", "基础值", "成长值", "身价基础值", "身价成长值", "随机最大值", "技能几率", "状态几率", "攻击特效", "受击特效" };
    private Dictionary<uint, SkillBase> allItems = new Dictionary<uint, SkillBase>();

    public SkillConfig(string name) : base(name) { tableIndex = "ID"; }

    /// <summary>
    /// The text is ignored; skills come from the database table named configName.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public SkillBase GetSkillById(uint id)
    {
        LoadAllSkill();
        if (!allItems.ContainsKey(id))
        {
            Debug.LogError(configName + " not found! ID: " + id);
            return null;
        }
        return allItems[id];
    }

    /// <summary>
    /// Names the powers that a hurting skill draws its damage from, e.g. "外功/内功".
    /// </summary>
    public string GetActiveEffectDesc(SkillBase skill)
    {
        // Joins the localized names of the nonzero rates in the fixed order out, inner, qinggong.
        // For example, outPowerRate 5, innerPowerRate 0 and qinggongRate 3 give the out text, then
        // '/', then the qinggong text; all three at zero give an empty string.
        List<string> powers = new List<string>();
        if (skill.outPowerRate > 0)
        {
            powers.Add(LanguageManager.Instance.GetTextById("skillProp.outPower"));
        }
        if (skill.innerPowerRate > 0)
        {
            powers.Add(LanguageManager.Instance.GetTextById("skillProp.innerPower"));
        }
        if (skill.qinggongRate > 0)
        {
            powers.Add(LanguageManager.Instance.GetTextById("skillProp.qinggong"));
        }
        return string.Join("/", powers.ToArray());
    }

    public void LoadAllSkill()
    {
        // A non-empty dictionary stands for a finished load; if the table has no rows, each call
        // queries the database again.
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
                // Builds the column map from the first row only.
                InitColumnNameToIndexDict(reader);
                SkillBase s = new SkillBase();
                s.id = U(reader, "ID");
                s.skillType = U(reader, "技能类型");
                s.skillMold = U(reader, "技能分类");
                s.attackType = U(reader, "攻击类型");
                s.outPowerRate = U(reader, "外功率");
                s.innerPowerRate = U(reader, "内功率");
                s.qinggongRate = U(reader, "轻功率");
                s.hurtRatio = U(reader, "伤害率");
                s.cittaType = U(reader, "心法属性");
                s.cittaValType = U(reader, "心法值类型");
                s.primiVal = U(reader, "基础值");
                s.growRatio = U(reader, "成长值");
                s.priceBase = U(reader, "身价基础值");
                s.priceGrowth = U(reader, "身价成长值");
                s.randomMaxVal = U(reader, "随机最大值");
                s.skillRate = U(reader, "技能几率");
                s.statuRate = U(reader, "状态几率");
                // The two effect columns are kept as text, so they are read directly instead of
                // through U.
                s.attackEffect = reader.GetString(columnNameToIndexDict["攻击特效"]);
                s.attackedEffect = reader.GetString(columnNameToIndexDict["受击特效"]);
                allItems[s.id] = s;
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
        // uint.Parse throws on an empty, negative or non-numeric cell; the catch in LoadAllSkill
        // logs it and stops the load, keeping the skills read before it.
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
