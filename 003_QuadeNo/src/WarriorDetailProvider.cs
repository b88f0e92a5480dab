using UnityEngine;

/// <summary>
/// Forwards the grid's callbacks to the warrior detail panel; release goes by the object alone.
/// </summary>
public class WarriorDetailProvider : IUIGridDynContentProvider
{
    private WarriorDetailPanel panel;

    public WarriorDetailProvider(WarriorDetailPanel panel)
    {
        this.panel = panel;
    }

    public override GameObject FetchGameObject(int index)
    {
        return panel.FetchObj(index);
    }

    public override int GetContentCount()
    {
        return panel.GetCount();
    }

    public override void InitGameObject(int index)
    {
        panel.InitObj(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        panel.ReleaseObj(go);
    }
}
