using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the screens. Unity messages are forwarded to virtual hooks, so a screen overrides
/// OnStart, OnUpdate and OnDestroyCallBack. Every screen that has started is kept in a list, so
/// that a change of the player's data can redraw all open screens at once.
/// </summary>
public class IPanelBase : MonoBehaviour
{
    private static List<IPanelBase> allPanels = new List<IPanelBase>();

    private void Start()
    {
        allPanels.Add(this);
        OnStart();
    }

    private void Update()
    {
        OnUpdate();
    }

    private void OnDestroy()
    {
        allPanels.Remove(this);
        OnDestroyCallBack();
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnUpdate()
    {
    }

    protected virtual void OnDestroyCallBack()
    {
    }

    /// <summary>
    /// Redraws what every screen shows of the player (money, level ...).
    /// </summary>
    public virtual void Refresh()
    {
    }

    /// <summary>
    /// Redraws the screen's own content.
    /// </summary>
    public virtual void RefreshSpec()
    {
    }

    /// <summary>
    /// Refresh on every open screen.
    /// </summary>
    public static void RefreshAll()
    {
        // A screen may close while it redraws: run over a copy.
        IPanelBase[] panels = allPanels.ToArray();
        for (int i = 0; i < panels.Length; i++)
        {
            panels[i].Refresh();
        }
    }

    /// <summary>
    /// After a level up: every open screen redraws its content, where the buttons that open at a
    /// level are shown or hidden.
    /// </summary>
    public static void RefreshAllLevelControlBtn()
    {
        IPanelBase[] panels = allPanels.ToArray();
        for (int i = 0; i < panels.Length; i++)
        {
            panels[i].RefreshSpec();
        }
    }
}
