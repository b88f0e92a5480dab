/*
 * Shows the meridian tab for the warrior that WarriorDetailPanel currently holds. RefreshSpec
 * picks the locked or unlocked view, fills each acupoint slot with its name, lock and quality
 * frame, and wires slot clicks to OnClickOneAcupointIndex with the slot index as data. The chosen
 * index and any drawn acupoint live in nowSelectIndex and drawnId, which survive refreshes;
 * OnSelectOneAcupointIndex turns them into the detail labels and places the selection highlight.
 * The change, save and upgrade buttons act on nowSelectIndex, while OnRecvChangeAcupointAck and
 * RefreshContentAndShowAnim redraw the tab from outside through the static Instance.
 */
using UnityEngine;
using protocol;

/// <summary>
/// Meridian tab of the player's own warrior: lists the acupoints with their quality frames and
/// shows the details of the selected one, which the player can change (a new acupoint is drawn),
/// keep (save) or raise by feeding it warriors and souls (AcupointUpgrade, a part of this tab).
/// </summary>
public class WarriorSubTelvarelMai : IPanelBase
{
    static WarriorSubTelvarelMai instance;
    SpriteLink spriteLink;

    /// <summary>
    /// Sprite names of the five quality frames, chosen by GetSpriteNameByQuality.
    /// </summary>
    string WHITE = "013JinMai00";
    string GREEN = "013JinMai01";
    string BLUE = "013JinMai04";
    string PURPLE = "013JinMai02";
    string GOLDEN = "013JinMai03";


    /// <summary>
    /// Key of the selected place in the warrior's acupoints; kept across RefreshSpec calls so the
    /// same place stays shown.
    /// </summary>
    uint nowSelectIndex = 0;
    // The acupoint drawn for the selected place and not kept yet (shown by the label "drawn"); 0
    // when none.
    uint drawnId = 0;
    /// <summary>
    /// Highlight object moved under the selected slot; RefreshSpec hides it, and a valid selection
    /// shows it again.
    /// </summary>
    GameObject selectOneAcupointAnim = null;
    public WarriorSubTelvarelMai()
    {
    }

	public static WarriorSubTelvarelMai Instance
	{
		get { return instance;}
	}
	
	public uint NowSelectAcupointIndex
	{
		get { return nowSelectIndex;}
	}

	
	// Use this for initialization
	void Awake ()
	{
		// Set so other code can reach the tab through Instance; OnDestroyCallBack clears it again.
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
        // Looked up here because RefreshSpec and OnSelectOneAcupointIndex use it without a null
        // check on every redraw.
        selectOneAcupointAnim = spriteLink.GetTransform("nowSelection").gameObject;

        AttachButton("changeBtn", "OnClickChange");
        AttachButton("saveBtn", "OnClickSave");
        AttachButton("upgradeBtn", "OnClickUpgrade");
	}

    /// <summary>
    /// Routes a button's click by method name to this object, so the name passed must match a
    /// handler here exactly.
    /// </summary>
    private void AttachButton(string btnName, string func)
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton(btnName).gameObject);
        msg.target = gameObject;
        msg.functionName = func;
    }
	
	protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    } 

    public override void RefreshSpec()
    {
        base.RefreshSpec();
        // Nothing to show without the detail panel, which supplies the warrior.
        if (WarriorDetailPanel.Instance == null)
            return;

        WrapWarrior warrior_info = WarriorDetailPanel.Instance.NowWarrior;

        Transform tReached = spriteLink.GetTransform("reached");
        Transform tNotReached = spriteLink.GetTransform("notReached");

        if (selectOneAcupointAnim != null)
        {
            selectOneAcupointAnim.SetActive(false);
        }

        // The unlock level of place 0 decides the whole tab: below it, or with no acupoints at
        // all, only the locked view is shown.
        uint unlockLevel = LuaCalcValue.GetAcupointUnlockLevel(0);
        if (warrior_info.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL) < unlockLevel || warrior_info.warrior.acupoints.Count <= 0)
        {
            tReached.gameObject.SetActive(false);
            tNotReached.gameObject.SetActive(true);
        }
        else
        {
            tReached.gameObject.SetActive(true);
            tNotReached.gameObject.SetActive(false);

            if (warrior_info.warrior.acupoints.Count <= 0)
            {
                Debug.LogError("If warrior reached level, meridians can not be 0");
                return;
            }
            // Reapplies the kept selection, so after a refresh the details and any drawn acupoint
            // are shown again.
            OnSelectOneAcupointIndex(nowSelectIndex);
        }

        Transform[] tr = spriteLink.GetTransformArr("acupoints");
        for (int i = 0; i < tr.Length; ++i)
        {
            UILabel Effect = tr[i].FindChild("Effect").GetComponent<UILabel>();
            UILabel Name = tr[i].FindChild("Name").GetComponent<UILabel>();
            UISprite Lock = tr[i].FindChild("Lock").GetComponent<UISprite>();
            UISprite Quality = tr[i].FindChild("Quality").GetComponent<UISprite>();


            // Slot i shows the acupoint under key i; slots past the count stay locked with the
            // quality 1 frame and empty texts.
            if (warrior_info.warrior.acupoints.Count == 0 || i >= warrior_info.warrior.acupoints.Count)
            {
                Effect.text = string.Empty;
                Name.text = string.Empty;
                Lock.gameObject.SetActive(true);
                Quality.spriteName = GetSpriteNameByQuality(1);
            }
            else
            {
                data.PBAcupoint pbacuapoint = warrior_info.warrior.acupoints[(uint)i];
                AcupointTemplate template = ConfigInstance.Instance().GetAcupointByID(pbacuapoint.id);

                LanguageManager.Instance.SetSpriteText(Name, template.name);
                Lock.gameObject.SetActive(false);
                Quality.spriteName = GetSpriteNameByQuality(template.quality);

                // Only unlocked slots get a click handler here; the slot index rides in data and
                // is read back by OnClickOneAcupointIndex.
                UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO(tr[i].gameObject);
                btn.functionName = "OnClickOneAcupointIndex";
                btn.target = gameObject;
                btn.data = (uint)i;
            }
        }
    }

    /// <summary>
    /// Quality 1 to 5 maps to a frame, e.g. 3 gives BLUE; any other value gives an empty sprite
    /// name.
    /// </summary>
    string GetSpriteNameByQuality(uint quality)
    {
        if (quality == 1) // WHITE
        {
            return WHITE;
        }
        else if (quality == 2) // GREEN
        {
            return GREEN;
        }
        else if (quality == 3) // BLUE
        {
            return BLUE;
        }
        else if (quality == 4) // PURPLE
        {
            return PURPLE;
        }
        else if (quality == 5) // GOLDEN
        {
            return GOLDEN;
        }
        return string.Empty;
    }

    /// <summary>
    /// Builds "name+value" text: the name is looked up by the enum name of the template's
    /// effectType, the value comes from LuaCalcValue for that level. Unknown ids give an empty
    /// string.
    /// </summary>
    string GetEffectByIdAndLevel(uint acupointId, uint level)
    {
        string effect = string.Empty;
        AcupointTemplate at = ConfigInstance.Instance().GetAcupointByID(acupointId);
        if (at == null)
            return effect;

        uint prop = LuaCalcValue.GetAcupointProp(acupointId, level);
        effect = LanguageManager.Instance.GetTextById(string.Empty + (data.EWarriorIntProps)at.effectType);
        // Hit and evade ratios are shown as percents with integer division, e.g. prop 1550 gives
        // "+15%"; other kinds show the raw value.
        if (at.effectType == (uint)data.EWarriorIntProps.EWarrior_HitRatio || at.effectType == (uint)data.EWarriorIntProps.EWarrior_EvadeRatio)
        {
            effect = effect + "+" + (prop / 100) + "%"; 
        }
        else
        {
            effect = effect + "+" + prop;
        }        

        return effect;
    }

    //
    // button
    //
    void OnClickOneAcupointIndex(GameObject go)
    {

        uint index = (uint)go.GetComponent<UIButtonMessage>().data;

        WrapWarrior warrior_info = WarriorDetailPanel.Instance.NowWarrior;
        // A slot whose key the warrior no longer has is ignored and the selection stays.
        if (!warrior_info.warrior.acupoints.ContainsKey(index))
            return;

        // A drawn acupoint belongs to the place it was drawn for, so choosing another place
        // forgets it; choosing the same place keeps it.
        if (index != nowSelectIndex)
        {
            drawnId = 0;
        }
        nowSelectIndex = index;
        OnSelectOneAcupointIndex(nowSelectIndex);
    }

    void OnSelectOneAcupointIndex(uint index)
    {
        WrapWarrior warrior_info = WarriorDetailPanel.Instance.NowWarrior;

        // With no acupoint at the index, the detail labels are emptied and the highlight is left
        // as it was.
        if (!warrior_info.warrior.acupoints.ContainsKey(index))
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), string.Empty);
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("level"), string.Empty);
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effect"), string.Empty);
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("desc"), string.Empty);
            return;
        }

        Transform[] tr = spriteLink.GetTransformArr("acupoints");
        if (selectOneAcupointAnim.activeSelf == false)
        {
            selectOneAcupointAnim.SetActive(true);
        }
        UIHelper.AddGO2ExistPanel(tr[index].gameObject, selectOneAcupointAnim);

        data.PBAcupoint pbacuapoint = warrior_info.warrior.acupoints[index];
        AcupointTemplate template = ConfigInstance.Instance().GetAcupointByID(pbacuapoint.id);

        // The name is prefixed with the quality's colour string from Consts.ItemQualityColorStr.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(data.EItemQuality)template.quality] + "[" + template.name + "]");
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("level"), "lv", pbacuapoint.level);

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effect"), GetEffectByIdAndLevel(pbacuapoint.id, pbacuapoint.level));

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("desc"), template.desc);

        // The drawn acupoint, until it is kept in the place.
        AcupointTemplate drawn = drawnId == 0 ? null : ConfigInstance.Instance().GetAcupointByID(drawnId);
        // Once the place holds the drawn id, which happens after a save, or when its template is
        // missing, drawnId resets and the label empties; otherwise the drawn one is shown with its
        // effect at the place's current level.
        if (drawn == null || drawnId == pbacuapoint.id)
        {
            drawnId = 0;
            spriteLink.GetSpriteText("drawn").text = string.Empty;
        }
        else
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("drawn"), Consts.ItemQualityColorStr[(data.EItemQuality)drawn.quality] + "[" + drawn.name + "] "
                + GetEffectByIdAndLevel(drawnId, pbacuapoint.level));
        }
    }


    // Draws a new acupoint in place of the selected one.
    void OnClickChange(GameObject go)
    {
        // Only sends the request; drawnId is set solely by OnRecvChangeAcupointAck.
        CGChangeAcupointReq req = new CGChangeAcupointReq();
        req.index = nowSelectIndex;
        req.warrior_template_id = WarriorDetailPanel.Instance.WarriorTemplateId;
        GSNetManager.Instance.SendData("protocol.CGChangeAcupointReq", req, false);
    }

    // Keeps the acupoint drawn.
    void OnClickSave(GameObject go)
    {
        // Sends the place index and warrior template id; the screen is left unchanged here.
        CGAcupointSaveReq req = new CGAcupointSaveReq();
        req.index = nowSelectIndex;
        req.warrior_template_id = WarriorDetailPanel.Instance.WarriorTemplateId;
        GSNetManager.Instance.SendData("protocol.CGAcupointSaveReq", req, false);
    }

    // Opens the feeding of the selected acupoint.
    void OnClickUpgrade(GameObject go)
    {
        // The upgrade part is switched on and given the warrior template id and selected place to
        // feed.
        GameObject upgradeGO = spriteLink.GetTransform("upgrade").gameObject;
        upgradeGO.SetActive(true);
        upgradeGO.GetComponent<AcupointUpgrade>().SetAcupoint(WarriorDetailPanel.Instance.WarriorTemplateId, nowSelectIndex);
    }

    /// <summary>
    /// A new acupoint (id) was drawn for the selected place; it stays selected and shows the drawn
    /// one beside it until it is kept.
    /// </summary>
    public void OnRecvChangeAcupointAck(uint id)
    {
        // Redraws just the selected place so the drawn acupoint appears beside it.
        drawnId = id;
        OnSelectOneAcupointIndex(nowSelectIndex);
    }

    /// <summary>
    /// The acupoint was kept or raised: everything is drawn again and the selection flashes.
    /// </summary>
    public void RefreshContentAndShowAnim()
    {
        // RefreshSpec hides the highlight and then shows it again through the reselection.
        RefreshSpec();
        if (selectOneAcupointAnim != null)
        {
            // Turning it off and on again replays what the highlight does when it is enabled, even
            // if it was already visible.
            selectOneAcupointAnim.SetActive(false);
            selectOneAcupointAnim.SetActive(true);
        }
    }
}
