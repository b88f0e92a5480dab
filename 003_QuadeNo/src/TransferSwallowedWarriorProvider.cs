/// <summary>
/// Adapts a TransferPanel to the dynamic grid content interface: every call is forwarded to the
/// panel's fetch, count, init and release methods, and release passes only the GameObject, dropping
/// the index.
/// </summary>
public class TransferSwallowedWarriorProvider : IUIGridDynContentProvider
{
    TransferPanel transferPanel;

    public TransferSwallowedWarriorProvider(TransferPanel _transferPanel)
    {
        transferPanel = _transferPanel;
    }

    public override UnityEngine.GameObject FetchGameObject(int index)
    {
        return transferPanel.FetchObj(index);
    }

    public override int GetContentCount()
    {
        return transferPanel.GetCount();
    }

    public override void InitGameObject(int index)
    {
        transferPanel.InitObj(index);
    }

    public override void ReleaseGameObject(int index, UnityEngine.GameObject go)
    {
        transferPanel.ReleaseObj(go);
    }
}
