/*
 * Fills the world boss damage ranking page. Awake makes this component the static Instance and
 * wires the close and OK buttons to OnClickCloseRankList, and Start asks the server for attack
 * infos. Each GCWorldBossAttakInfosAck passed to OnRecvWorldBossRankListInfos redraws the boss
 * name, kill state, own damage and rate, reward and up to eleven ranking rows. Update repeats the
 * request every five seconds until a reply reports a final hit. Damage rates divide by BossMaxHP,
 * read from the WorldBossBase on the active adventure panel.
 */
using UnityEngine;
using data;
using protocol;
using System;

/// <summary>
/// 飞仙-世界BOSS排行榜.
/// </summary>
public class WorldBossRankController : MonoBehaviour
{
    /// <summary>
    /// 显示排行的条数.
    /// </summary>
    private const uint MAX_LIST = 11;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null while no rank page exists.
    /// </summary>
    private static WorldBossRankController instance = null;
    public static WorldBossRankController Instance
    {
        get
        {
            return instance;
        }
    }
    void Awake()
    {
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();

        bossName = spriteLink.GetSpriteText("name");
        bossState = spriteLink.GetSpriteText("state");
        myHurt = spriteLink.GetSpriteText("myHurt");
        myHurtRate = spriteLink.GetSpriteText("myHurtRate");
        rankInfo = spriteLink.GetSpriteText("rankInfo");
        rewardInfo = spriteLink.GetSpriteText("rewardInfo");
        rewardNum = spriteLink.GetSpriteText("rewardNum");
        personalInfoTran = spriteLink.GetTransform("personal");

        UIButtonMessage um = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        um.target = this.gameObject;
        um.functionName = "OnClickCloseRankList";

        // Both buttons close the page through the same handler.
        um = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        um.target = this.gameObject;
        um.functionName = "OnClickCloseRankList";
    }

    void Start()
    {
        GSNetManager.Instance.SendCGWorldBossAttakInfosReq();
    }

    private SpriteLink spriteLink;

    private UILabel bossName;
    private UILabel bossState;
    private UILabel myHurt;
    private UILabel myHurtRate;
    private UILabel rankInfo;
    private UILabel rewardInfo;
    private UILabel rewardNum;

    private Transform personalInfoTran;

    /// <summary>
    /// Set from each reply's last_hurt_role; once it is true, Update stops polling.
    /// </summary>
    private bool isKilled = false;
    /// <summary>
    /// Set when the local role appears in any drawn row, including the final-hit row.
    /// </summary>
    private bool isInRank = false;
    /// <summary>
    /// An extra row for the final hit: it becomes 1 after a reply with a last_hurt_role, which lets
    /// the row after the ranked entries show.
    /// </summary>
    private int offsetValue = 0;
    private float m_Elapse = 0;//刷新排行榜
    private const float CHECK_RQUESTTIME = 5.0f;

    void OnDestroy()
    {
        instance = null;
    }
    /// <summary>
    /// 接收GCWorldBossAttakInfosRes信息.
    /// </summary>
    public void OnRecvWorldBossRankListInfos(GCWorldBossAttakInfosAck data)
    {
        if (spriteLink != null)
        {
            var monster = ConfigInstance.Instance().GetMonsterById(data.boss_id);
            if (monster != null)
            {
                if (bossName != null)
                {
                    ItemBase itemBase = ConfigInstance.Instance().GetItem(monster.leaderInfo.warriorItemId);
                    if (itemBase != null)
                    {
                        LanguageManager.Instance.SetSpriteText(bossName, itemBase.m_ItemName);
                    }
                }
            }
            // A nonzero last_hurt_role marks the boss as killed.
            if (data.last_hurt_role != 0)
            {
                isKilled = true;
                offsetValue = 1;
                LanguageManager.Instance.SetSpriteTextWithStringId(bossState, "static.worldboss.killed");
            }
            else
            {
                isKilled = false;
                LanguageManager.Instance.SetSpriteTextWithStringId(bossState, "static.worldboss.nokilled");
            }
            myHurt.text = "" + data.my_hurt;
            uint bossMaxHp = 0;
            if (monster != null)
            {
                // 计算自己的伤害率
                if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
                    && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
                {
                    // 计算伤害率
                    bossMaxHp = AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().BossMaxHP;
                }

                // Rounded to four places, then shown as a percent by the P format. For example,
                // 1234 of 10000 gives 0.1234, shown as about 12.34%. With no max HP known, the
                // rate is 0.
                decimal myHurtRateNum = bossMaxHp == 0 ? 0 : Math.Round((decimal)data.my_hurt / (decimal)bossMaxHp, 4);
                string myHurtRateStr = myHurtRateNum.ToString("P");
                myHurtRate.text = "" + myHurtRateStr;
                rewardNum.text = "" + LuaCalcValue.CalcGetWorldBossReward(data.my_hurt);
                // A missing schedule template, loot or reward item returns here, before the
                // ranking rows and rankInfo are updated.
                WorldBossTemplate worldBossTimeData = ConfigInstance.Instance().GetWorldBossTime();
                if (worldBossTimeData == null)
                {
                    return;
                }
                LootBase lootData = ConfigInstance.Instance().GetLoot(worldBossTimeData.ordinaryRewardId);
                if (lootData == null)
                {
                    return;
                }
                // 取掉落中的第一个物品
                ItemBase rewardItemBase = ConfigInstance.Instance().GetItem(lootData.GetFirstItemID());
                if (rewardItemBase == null)
                {
                    return;
                }
                // The item name is prefixed with the color string for its quality and closed with
                // [-].
                LanguageManager.Instance.SetSpriteText(rewardInfo, Consts.ItemQualityColorStr[(EItemQuality)(int)rewardItemBase.Quality] + rewardItemBase.m_ItemName + "[-]");
            }
            // Rows list00 to list10 cover the eleven slots, and row i shows while i + 1 <=
            // hurt_info.Count + offsetValue. With 3 ranked entries and a final hit, rows 0 to 2
            // hold ranks and row 3 holds the final-hit player; with 11 or more entries, the
            // final-hit row never fits.
            for (int i = 0; i < MAX_LIST; i++)//显示list
            {
                var list_item = spriteLink.GetTransform(string.Format("list{0:00}", i));
                if (i + 1 > data.hurt_info.Count + offsetValue)
                {
                    list_item.gameObject.SetActive(false);
                }
                else
                {
                    list_item.gameObject.SetActive(true);
                    UILabel last_label = list_item.FindChild("last").GetComponent<UILabel>();
                    UILabel rank_label = list_item.FindChild("rank").GetComponent<UILabel>();
                    UISprite rankIcon_label = list_item.FindChild("rankIcon").GetComponent<UISprite>();
                    UILabel name_label = list_item.FindChild("name").GetComponent<UILabel>();
                    UILabel hurt_label = list_item.FindChild("hurt").GetComponent<UILabel>();
                    UILabel get_label = list_item.FindChild("get").GetComponent<UILabel>();
                    UILabel reward_label = list_item.FindChild("reward").GetComponent<UILabel>();
                    LanguageManager.Instance.SetSpriteTextWithStringId(get_label, "static.worldboss.getReward");
                    // An index equal to the entry count is the slot right after the ranked
                    // players, which is used for the final hit.
                    if (i == data.hurt_info.Count)//偷袭排名
                    {
                        LanguageManager.Instance.SetSpriteTextWithStringId(last_label, "static.worldboss.last");
                        rankIcon_label.gameObject.SetActive(false);
                        rank_label.text = "";
                        // The reward here is computed from the final-hit damage, last_hurt.
                        reward_label.text = "" + LuaCalcValue.CalcGetWorldBossReward(data.last_hurt);
                        SetRankListHurtInfo(hurt_label, data.last_hurt, bossMaxHp);
                        // The name fills in later through OnPlayerBaseInfoGot, into this row's
                        // name label.
                        LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.last_hurt_role, new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), (object)name_label);
                        //如果是自己
                        if (data.last_hurt_role == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId))
                        {
                            isInRank = true;
                        }
                    }
                    else
                    {
                        last_label.text = "";
                        rank_label.text = "" + (i + 1);
                        reward_label.text = "" + LuaCalcValue.CalcGetWorldBossReward(data.hurt_info[i].hurt);

                        SetRankListHurtInfo(hurt_label, data.hurt_info[i].hurt, bossMaxHp);
                        LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.hurt_info[i].role_id, new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), (object)name_label);
                        //如果是自己
                        if (data.hurt_info[i].role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId))
                        {
                            isInRank = true;
                        }
                   
                    }
                }
            }

            // 我在榜单里面就隐藏我的排名
            if (isInRank)
            {
                // Own rank info is hidden when the local player already appears in a row.
                rankInfo.gameObject.SetActive(false);
            }
            else
            {
                rankInfo.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 设置排行榜里关于伤害的信息.
    /// </summary>
    private void SetRankListHurtInfo(UILabel hurt, uint hurtValue, uint bossHP)
    {
        // Uses the same rounding and percent format as the own rate. The text is the value
        // followed by the rate in parentheses, inserted into the static.worldboss.hurt string.
        decimal rankItemHurtRateNum = bossHP == 0 ? 0 : Math.Round((decimal)hurtValue / (decimal)bossHP, 4);
        string rankItemHurtRateStr = rankItemHurtRateNum.ToString("P");
        string LanguageHurtInfo = hurtValue.ToString() + " ( " + rankItemHurtRateStr + " )";
        LanguageManager.Instance.SetSpriteTextWithStringId(hurt, "static.worldboss.hurt", LanguageHurtInfo);
    }

    /// <summary>
    /// Writes the converted nickname into the label passed as obj; a null info leaves it unchanged.
    /// </summary>
    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        UILabel lable = (UILabel)obj;
        if (info != null && lable != null)
        {
            LanguageManager.Instance.SetSpriteText(lable, Utility.GetStringFromUnicode(info.baseInfo.nick));
        }
    }

    /// <summary>
    /// 关闭排行榜界面.
    /// </summary>
    private void OnClickCloseRankList()
    {
        // Destroys the object at layer 0 of GS_UI_MAIN, which is where WorldBossBase opens this
        // page.
        GameSceneController.Instance.DestroyGO(0, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    void Update()
    {
        m_Elapse += Time.deltaTime;
        // Polls every five seconds while isKilled is false; time past the period carries over to
        // the next poll.
        if (m_Elapse >= CHECK_RQUESTTIME && !isKilled)
        {
            GSNetManager.Instance.SendCGWorldBossAttakInfosReq();
            m_Elapse -= CHECK_RQUESTTIME;
        }
    }
}
