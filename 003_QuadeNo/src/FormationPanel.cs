/*
 * Builds a tabbed formation window. Awake records the singleton, sends close-button clicks to
 * OnClickClose and hides the back button. OnStart adds four toggle-to-prefab pairs to the
 * inherited allToggleControlls list and then calls OnUIToggleSet. If the bag holds no form books,
 * OnStart puts an invisible collider over the second tab so that clicking it shows an error.
 * OnToggleChange finds the entry for the toggle that fired and creates its prefab the first time
 * the tab is shown; after that it only activates or deactivates that prefab.
 */
using UnityEngine;
using System.Collections.Generic;

public class FormationPanel : ITogglePanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel is
    /// alive.
    /// </summary>
    private static FormationPanel instance;
    private SpriteLink spriteLink;

    public static FormationPanel Instance
    {
        get
        {
            return instance;
        }
    }


    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButton closeBtn = spriteLink.GetButton("closeBtn");
        closeBtn.gameObject.SetActive(true);
        // The message component calls OnClickClose by name on this panel's GameObject.
        UIButtonMessage closeMsg = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        closeMsg.functionName = "OnClickClose";
        closeMsg.target = gameObject;

        UIButton backBtn = spriteLink.GetButton("backBtn");
        backBtn.gameObject.SetActive(false);
    }

    protected override void OnStart()
    {
        base.OnStart();
        // Each entry pairs a tab checkbox with the prefab path of its page; the page object itself
        // stays null until the tab is first shown.
        UIToggleControlGO go = new UIToggleControlGO();
        go.toggle = spriteLink.GetCheckBox("formation");
        go.prefabPath = Consts.GamePrefabPath + Consts.GM_009ZhenFa_01BuZhen;
        allToggleControlls.Add(go);

        go = new UIToggleControlGO();
        go.toggle = spriteLink.GetCheckBox("formBook");
        go.prefabPath = Consts.GamePrefabPath + Consts.GM_009ZhenFa_02ZhenFa;
        allToggleControlls.Add(go);

        // This check must stay between adding the form-book entry and reassigning go, because
        // go.toggle below has to be the form-book checkbox that the overlay covers.
        List<object> allFormBooks = HeroData.Instance.GetItemsListByBagType((uint)data.EBagType.BagType_FormBooks);
        if (allFormBooks == null || allFormBooks.Count == 0)
        {
            // The overlay is a sibling of the tab, placed at the tab's local position and given a
            // collider of the same size, so it takes the tab's clicks.
            GameObject tmpGo = new GameObject("fakeBtn");
            UIHelper.AddGO2ExistPanel(go.toggle.transform.parent.gameObject, tmpGo);
            tmpGo.transform.localPosition = go.toggle.transform.localPosition;
            BoxCollider parentBC = go.toggle.GetComponent<BoxCollider>();
            BoxCollider tmpBC = tmpGo.AddComponent<BoxCollider>();
            // The overlay collider is moved one unit along z from the tab's own collider, which
            // separates the two in depth while they keep the same x/y area.
            tmpBC.center = parentBC.center - new Vector3(0, 0, 1);
            tmpBC.size = parentBC.size;
            UIButtonMessage uiBtnMsg = tmpGo.AddComponent<UIButtonMessage>();
            uiBtnMsg.target = gameObject;
            uiBtnMsg.functionName = "OnNoFormBook";
            UIWidget tmpWidget = tmpGo.AddComponent<UIWidget>();
            // The widget with depth 100 lets the UI event system treat the overlay as a widget
            // drawn above the tab.
            tmpWidget.depth = 100;
        }

        go = new UIToggleControlGO();
        go.toggle = spriteLink.GetCheckBox("assistWarrior");
        go.prefabPath = Consts.GamePrefabPath + Consts.GM_009ZhenFa_03LueZhen;
        allToggleControlls.Add(go);

        go = new UIToggleControlGO();
        go.toggle = spriteLink.GetCheckBox("words");
        go.prefabPath = Consts.GamePrefabPath + Consts.GM_009ZhenFa_04ZhenJue;
        allToggleControlls.Add(go);

        // Called only after all four entries are registered, so the inherited setup sees the full
        // list.
        OnUIToggleSet();
    }

    void OnNoFormBook()
    {
        GameSceneController.Instance.ShowErrorGO(
                LanguageManager.Instance.GetTextById("form.noFormBook"), string.Empty
            );
    }

    protected override void OnUpdate()
    {
        base.OnUpdate ();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    public override void Refresh()
    {
        base.Refresh ();
    }


    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
            (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void OnToggleChange(object obj)
    {
        bool show = (bool)obj;
        // UIToggle.current is the toggle raising this event; toggles that are not in
        // allToggleControlls are ignored.
        UIToggleControlGO tcGo = GetControlGOByUIToggle(UIToggle.current);
        if (tcGo == null)
        {
            return;
        }
        if (show)
        {
            // The page is created once and reused, so switching back to a tab keeps its previous
            // state; if the prefab cannot be loaded, nothing is shown.
            if (tcGo.go == null)
            {
                GameObject res = ResourceLoader.GetPrefab(tcGo.prefabPath);
                if (res == null)
                {
                    return;
                }
                tcGo.go = Instantiate(ResourceLoader.GetPrefab(tcGo.prefabPath)) as GameObject;
                UIHelper.AddGO2ExistPanel(gameObject, tcGo.go);
            }
            tcGo.go.SetActive(true);
        }
        else
        {
            // A hidden page is only deactivated, not destroyed.
            if (tcGo.go != null)
            {
                tcGo.go.SetActive(false);
            }
        }
    }

    private UIToggleControlGO GetControlGOByUIToggle(UIToggle toggle)
    {
        // Matches by reference against the registered toggles and returns null when none matches.
        for (int i = 0; i < allToggleControlls.Count; i++)
        {
            if (toggle == allToggleControlls[i].toggle)
            {
                return allToggleControlls[i];
            }
        }
        return null;
    }
}
