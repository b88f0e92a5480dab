/*
 * Adapter that feeds a dynamic UI grid from a MysteriousStore panel, forwarding count, fetch, init
 * and release calls to it.
 */
using UnityEngine;

public class MysteriousStoreProvider : IUIGridDynContentProvider
{
    private MysteriousStore panel;

    public MysteriousStoreProvider(MysteriousStore inputPanel)
    {
        panel = inputPanel;
    }

    /// <summary>
    /// Without a panel, the grid sees zero items, fetch returns null, and init and release do
    /// nothing.
    /// </summary>
    public override int GetContentCount()
    {
        if (panel != null)
            return panel.GetContentCount();
        else
            return 0;
    }

    public override GameObject FetchGameObject(int index)
    {
        if (panel != null)
        {
            return panel.FetchGO(index);
        }
        return null;
    }

    public override void InitGameObject(int index)
    {
        if (panel != null)
        {
            panel.InitGO(index);
        }
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        if (panel != null)
        {
            // The panel releases by object only; the index is not passed on.
            panel.ReleaseGO(go);
        }
    }
}
