/*
 * Adapts SlaverMineList to the dynamic grid's content-provider interface by forwarding each
 * callback to the matching method on the wrapped list.
 */
using UnityEngine;

public class SlaverMineListContentProvider : IUIGridDynContentProvider
{
    private SlaverMineList _content = null;

    public SlaverMineListContentProvider(SlaverMineList content)
    {
        _content = content;        
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchObj(index);
    }

    public override int GetItemTypeByIndex(int index)
    {
        return _content.GetItemTypeByIdx(index);
    }
    public override int GetContentCount()
    {
        return _content.GetContentCount(); 
    }

    public override void InitGameObject(int index)
    {
        _content.InitObj(index);
    }

    /// <summary>
    /// Argument order is swapped when forwarding: ReleaseObj takes the object first.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseObj(go, index);
    }
}
