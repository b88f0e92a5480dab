/*
 * Adapts a StoreSubLiBao to the dynamic grid contract by forwarding fetch, count and init calls by
 * index; release forwards only the GameObject and drops the index.
 */
using UnityEngine;

public class GiftContentProvider : IUIGridDynContentProvider
{
    private StoreSubLiBao _content;
    public GiftContentProvider(StoreSubLiBao content)
    {
        _content = content;
    }
    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchGameObject(index);
    }
    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }
    public override void InitGameObject(int index)
    {
        _content.InitGameObject(index);
    }
    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseObj(go);
    }

}
