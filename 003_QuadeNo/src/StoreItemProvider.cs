/*
 * Adapts a StoreSubStore panel to the dynamic grid's content-provider interface. Count, fetch,
 * init and release requests are forwarded to the panel, and with no panel the grid sees zero
 * items, a null object and no-ops.
 */
using UnityEngine;

public class StoreItemProvider : IUIGridDynContentProvider
{
    StoreSubStore panel;

    public StoreItemProvider(StoreSubStore inputPanel)
    {
        panel   = inputPanel;
    }

    public override int GetContentCount()
    {
        if (panel != null)
        {
            return panel.GetContentCount();
        }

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
            panel.ReleaseGO(go);
        }
    }
}
