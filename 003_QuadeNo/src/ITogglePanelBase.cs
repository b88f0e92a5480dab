using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the screens with tabs. A screen adds its tabs to allToggleControlls in OnStart and
/// then calls OnUIToggleSet. The tabs form one group; the tab at StartPanelIndex is on at start.
/// A tab's page is made from its prefab the first time the tab turns on, and is then only shown
/// and hidden, so it keeps its state; it is drawn again (RefreshSpec) each time it is shown.
/// </summary>
public class ITogglePanelBase : IPanelBase
{
    public List<UIToggleControlGO> allToggleControlls = new List<UIToggleControlGO>();

    /// <summary>
    /// Index in allToggleControlls of the tab shown first; set it before OnStart runs.
    /// </summary>
    public int StartPanelIndex = 0;

    /// <summary>
    /// Index of the tab that is on, -1 when none is.
    /// </summary>
    protected int NowShowingIndex
    {
        get
        {
            for (int i = 0; i < allToggleControlls.Count; i++)
            {
                if (allToggleControlls[i].toggle.value)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    protected void OnUIToggleSet()
    {
        int toggleGroup = UIToggle.NowToggleGroup;
        for (int i = 0; i < allToggleControlls.Count; i++)
        {
            UIToggle toggle = allToggleControlls[i].toggle;
            toggle.group = toggleGroup;
            // Sent by name, so a screen can answer with an OnToggleChange of its own.
            toggle.eventReceiver = gameObject;
            toggle.functionName = "OnToggleChange";
            // Before the toggle's Start this is the state it starts in; after, it turns it on.
            toggle.value = (i == StartPanelIndex);
        }
    }

    private void OnToggleChange(object obj)
    {
        bool show = (bool)obj;
        UIToggleControlGO tcGo = GetControlGOByUIToggle(UIToggle.current);
        if (tcGo == null)
        {
            return;
        }
        if (show)
        {
            if (tcGo.go == null)
            {
                tcGo.go = Instantiate(ResourceLoader.GetPrefab(tcGo.prefabPath)) as GameObject;
                UIHelper.AddGO2ExistPanel(gameObject, tcGo.go);
            }
            tcGo.go.SetActive(true);
            // A tab's page is drawn again each time it is opened, for what the screen shows now.
            IPanelBase page = tcGo.go.GetComponent<IPanelBase>();
            if (page != null)
            {
                page.RefreshSpec();
            }
        }
        else
        {
            if (tcGo.go != null)
            {
                tcGo.go.SetActive(false);
            }
        }
    }

    private UIToggleControlGO GetControlGOByUIToggle(UIToggle toggle)
    {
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
