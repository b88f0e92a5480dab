/*
 * Forwards a dynamic grid's content callbacks (count, fetch, init, release) to a SingleChatPanel.
 * With no panel it reports zero items, returns null rows and does nothing on init or release.
 */
using UnityEngine;

public class SingleChatContentProvider : IUIGridDynContentProvider
{
    SingleChatPanel panel;

    public SingleChatContentProvider(SingleChatPanel inputPanel)
    {
        panel = inputPanel;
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

    /// <summary>
    /// The index is not passed on; only the row object is handed back to the panel.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        if (panel != null)
        {
            panel.ReleaseGO(go);
        }
    }
}
