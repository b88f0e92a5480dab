/*
 * Shows one fielded warrior on the formation screen and lets it be dragged onto another slot.
 * Awake caches the child name, icon, quality and combo-skill widgets, and SetWarrior fills them
 * from the warrior's item and warrior templates. The combo marker uses the completed and
 * uncompleted combo-skill id lists held by FormSubFormation.Instance. On drop, the new position is
 * sent to the server and applied locally so the formation view can redraw at once.
 */
using data;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 上阵界面 战士站位
/// </summary>
public class FormationFightWarriorPos : UIDragDropItem
{
    /// <summary>
    /// 绑定的战士
    /// </summary>
    WrapWarrior wrapWarrior;

    /// <summary>
    /// 道具模板
    /// </summary>
    ItemBase itemTemplate;

    /// <summary>
    /// 战士模板
    /// </summary>
    WarriorBase warriorTemplate;

    /// <summary>
    /// 位置
    /// </summary>
    public uint pos;

    /// <summary>
    /// 记录初始化时候的position
    /// </summary>
    public Vector3 localPosBak;

    UILabel name;
    UISprite icon;
    UISprite quality;

    Transform composeTrans;
    UISprite composeText;
    GameObject composeAni;
    UILabel unComplatedComposeIdx;

    protected void Awake()
    {
        // Awake expects the children Name, Icon, Quality and compose, the last with text, Ani and
        // Label children; SetWarrior and the drag handlers use these cached references.
        name = transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        icon = transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
        quality = transform.FindChild("Quality").gameObject.GetComponent<UISprite>();

        composeTrans = transform.FindChild("compose");
        composeText = composeTrans.FindChild("text").GetComponent<UISprite>();
        composeAni = composeTrans.FindChild("Ani").gameObject;
        unComplatedComposeIdx = composeTrans.FindChild("Label").GetComponent<UILabel>();
    }

    public void SetWarrior(WrapWarrior ww)
    {
        wrapWarrior = ww;

        itemTemplate = ConfigInstance.Instance().GetItem(ww.warrior.templateId);
        // If either template is missing, the method stops before the name, icon, click handler and
        // combo marker are set.
        if (itemTemplate == null) { return; }

        warriorTemplate = ConfigInstance.Instance().GetWarriorById(itemTemplate.SublistID);
        if (warriorTemplate == null) { return; }

        // 名字
        if (ww.warrior.isHero)
        {
            LanguageManager.Instance.SetSpriteText(name, Consts.ItemQualityColorStr[(EItemQuality)itemTemplate.Quality]
                + ww.warrior.GetStringProp(EWarriorStringProps.EWSP_Name));
        }
        else
        {
            LanguageManager.Instance.SetSpriteText(name, Consts.ItemQualityColorStr[(data.EItemQuality)itemTemplate.Quality] + itemTemplate.m_ItemName);
        }

        IconDynAtlasManager.Instance.SetSprite(icon, itemTemplate.m_AtlasPath, itemTemplate.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(quality, itemTemplate.Quality);

        // 按钮消息
        UIButtonMessage gbm = UIButtonMessage.AttachUIButtonMessageForGO(gameObject);
        gbm.functionName = "OnClickWarrior";
        gbm.target = gameObject;

        // 合击相关
        uint composeSkill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(ww.warrior.templateId);
        // A combo-skill id of 0 means the warrior belongs to no combo skill, so the marker is
        // hidden.
        if (composeSkill == 0)
        {
            // 和该部将领无关的
            composeTrans.gameObject.SetActive(false);
        }
        else
        {
            // For a completed combo, the marker and animation show, and the sign sprite is chosen
            // by the combo's position in the completed list plus one.
            int cIdx = FormSubFormation.Instance.complatedComposeSkillIds.IndexOf(composeSkill);
            if (cIdx >= 0)
            {
                composeTrans.gameObject.SetActive(true);
                composeText.gameObject.SetActive(true);
                composeAni.SetActive(true);
                unComplatedComposeIdx.text = string.Empty;

                composeText.spriteName = Consts.ComposeSkillSignIconSpriteName[cIdx + 1];
            }
            else
            {
                // 表示该将领和某些合击相关
                ComposeSkillBase csb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(composeSkill);

                if (csb == null)
                {
                    composeTrans.gameObject.SetActive(false);
                    return;
                }

                // 首先看他们是否都在上阵
                List<uint> nowFightWarriorIds = new List<uint>(HeroData.Instance.GetFormation().fightWarriors.Values);
                // Each warrior the combo needs must either be on the formation or be found in the
                // warrior card bag; otherwise the marker is hidden.
                for (int i = 0; i < csb.warriors.Count; i++)
                {
                    if (!nowFightWarriorIds.Contains(csb.warriors[i]) && HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(csb.warriors[i]) == null)
                    {
                        composeTrans.gameObject.SetActive(false);
                        return;
                    }
                }

                // 决定序号
                cIdx = FormSubFormation.Instance.unComplatedComposeSkillIds.IndexOf(composeSkill);
                // A combo in neither list returns here and leaves the marker as a previous call
                // left it.
                if (cIdx < 0)
                { return; }

                composeTrans.gameObject.SetActive(true);
                composeText.gameObject.SetActive(false);
                composeAni.SetActive(false);
                // An uncompleted combo shows its 1-based position in the uncompleted list as a
                // number, with no sprite or animation.
                LanguageManager.Instance.SetSpriteTextWithStringId(unComplatedComposeIdx, (cIdx + 1).ToString(), null);
            }
        }
    }

    /// <summary>
    /// 单击武将
    /// </summary>
    void OnClickWarrior(GameObject go)
    {
        GameSceneController.Instance.InitWarriorSecondaryUI(wrapWarrior, ENModalType.hasWeared, false);
    }

    void OnClickCloseCheckModal(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void SendCGSetFightWarriorReq(uint newPos, uint templateId)
    {
        protocol.CGSetFightWarriorReq msg = new protocol.CGSetFightWarriorReq();
        msg.pos = newPos;
        msg.template_id = templateId;

        GSNetManager.Instance.SendData("protocol.CGSetFightWarriorReq", msg, false);
    }

    // 拖拽开始
    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();

        if (name != null)
        {
            name.gameObject.SetActive(false);
        }
        // The dragged warrior is enlarged to 1.5 times its size and its name hidden; release
        // restores both.
        transform.localScale = new Vector3(1.5f, 1.5f, 1.0f);
    }

    // 拖拽结束
    protected override void OnDragDropRelease(GameObject surface)
    {
        base.OnDragDropRelease(surface);

        transform.localScale = Vector3.one;
        // The slot snaps back to its saved position; any visible move comes from the redraw after
        // the local position change.
        transform.localPosition = localPosBak;

        AnimAttacher.Instance().AddChildGO(surface, Consts.GamePrefabPath + Consts.Ani015_BuZhen_Ani, Vector3.zero, Vector3.zero);

        if (name != null)
        {
            name.gameObject.SetActive(true);
        }

        // A null surface, or one with no slot above it in the hierarchy, leaves the formation
        // unchanged.
        FormationEmptyPos empty = surface ? NGUITools.FindInParents<FormationEmptyPos>(surface) : null;
        if (empty != null)
        {
            // Dropping onto this warrior's own position sends nothing.
            if (empty.pos == pos) { return; }

            SendCGSetFightWarriorReq(empty.pos, wrapWarrior.warrior.templateId);
            // The change is applied locally so RefreshSpec draws the new layout at once. The reset
            // runs only when the formation panel exists.
            HeroData.Instance.GetFormation().FakeChangeFighterPos(pos, empty.pos);
            if (FormSubFormation.Instance != null)
            {
                FormSubFormation.Instance.RefreshSpec();
                HeroData.Instance.GetFormation().ResetFakeChangeFighterPos();
            }
        }
        else
        {
            // 交换位置
            FormationFightWarriorPos newFw = surface ? NGUITools.FindInParents<FormationFightWarriorPos>(surface) : null;
            if (newFw != null)
            {
                // Dropping on another warrior sends this warrior's template id with that warrior's
                // position, and swaps the two positions locally the same way.
                SendCGSetFightWarriorReq(newFw.pos, wrapWarrior.warrior.templateId);
                HeroData.Instance.GetFormation().FakeChangeFighterPos(pos, newFw.pos);
                if (FormSubFormation.Instance != null)
                {
                    FormSubFormation.Instance.RefreshSpec();
                    HeroData.Instance.GetFormation().ResetFakeChangeFighterPos();
                }
            }
        }
    }
}
