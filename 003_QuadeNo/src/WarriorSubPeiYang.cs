using UnityEngine;
using protocol;
using data;

/// <summary>
/// The cultivation tab of the player's own warrior: a cultivation (by one of the recipes, from the
/// plain one to the dearer ones) draws new values for the warrior's qualities; the server sends the
/// warrior with them, and the tab shows them until the player keeps or drops them.
/// </summary>
public class WarriorSubPeiYang : IPanelBase
{
    private static WarriorSubPeiYang instance;
    public static WarriorSubPeiYang Instance
    {
        get
        {
            return instance;
        }
    }

    // The qualities a cultivation draws again, shown by the labels "props" in this order.
    private static readonly EWarriorIntProps[] developProps = { EWarriorIntProps.EWIP_HP_UP, EWarriorIntProps.EWIP_ATK_UP, EWarriorIntProps.EWIP_MO_UP };

    private SpriteLink spriteLink;
    // The recipe chosen, by the toggles "recipe1", "recipe2" ... in order.
    private uint recipe = 1;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        AttachButton("developBtn", "OnClickDevelop");
        AttachButton("saveBtn", "OnClickSave");
        AttachButton("cancelBtn", "OnClickCancel");

        UIToggle[] recipes = spriteLink.GetUICheckBoxArr("recipe");
        int toggleGroup = UIToggle.NowToggleGroup;
        for (int i = 0; i < recipes.Length; i++)
        {
            recipes[i].group = toggleGroup;
            recipes[i].data = (uint)(i + 1);
            recipes[i].value = (i == 0);
            EventDelegate.Add(recipes[i].onChange, OnRecipeChange);
        }
        RefreshSpec();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    private void AttachButton(string btnName, string func)
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton(btnName).gameObject);
        msg.target = gameObject;
        msg.functionName = func;
    }

    private uint WarriorId
    {
        get { return WarriorDetailPanel.Instance.WarriorTemplateId; }
    }

    public override void RefreshSpec()
    {
        if (WarriorDetailPanel.Instance == null)
        {
            return;
        }
        ItemBase item = ConfigInstance.Instance().GetItem(WarriorId);
        if (item != null)
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
        }
        UILabel[] values = spriteLink.GetLableArr("props");
        for (int i = 0; i < values.Length && i < developProps.Length; i++)
        {
            values[i].text = string.Empty + WarriorDetailPanel.Instance.NowWarrior.warrior.GetIntProp(developProps[i]);
        }
    }

    private void OnRecipeChange(object obj)
    {
        if ((bool)obj)
        {
            recipe = (uint)UIToggle.current.data;
        }
    }

    private void OnClickDevelop(GameObject go)
    {
        CGWarriorDevelopReq req = new CGWarriorDevelopReq();
        req.warrior = WarriorId;
        req.recipe = recipe;
        GSNetManager.Instance.SendData("protocol.CGWarriorDevelopReq", req, false);
    }

    private void OnClickSave(GameObject go)
    {
        CGSaveWarriorDevelopReq req = new CGSaveWarriorDevelopReq();
        req.warrior = WarriorId;
        GSNetManager.Instance.SendData("protocol.CGSaveWarriorDevelopReq", req, false);
    }

    private void OnClickCancel(GameObject go)
    {
        CGCancleWarriorDevelopReq req = new CGCancleWarriorDevelopReq();
        req.warrior = WarriorId;
        GSNetManager.Instance.SendData("protocol.CGCancleWarriorDevelopReq", req, false);
    }

    /// <summary>
    /// The new values were kept: the tab redraws and its values flash.
    /// </summary>
    public void RefreshContentAndShowAnim()
    {
        RefreshSpec();
        Transform anim = spriteLink.GetTransform("saveAnim");
        anim.gameObject.SetActive(false);
        anim.gameObject.SetActive(true);
    }
}
