using UnityEngine;

/// <summary>
/// Passes the grid's callbacks to the system message page; release goes by the object alone.
/// </summary>
public class SystemMessageContentProvider : IUIGridDynContentProvider
{
    private MessageSubSystem _content = null;

    public SystemMessageContentProvider(MessageSubSystem content)
    {
        _content = content;
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchGO(index);
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitGO(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseGO(go);
    }
}
