/*
 * Adapts a FeedBackController to the dynamic grid's content-provider interface by forwarding every
 * fetch, init, count and release call to that controller.
 */
using UnityEngine;

public class FeedBackContentProvider : IUIGridDynContentProvider
{
    FeedBackController _content = null;

    public FeedBackContentProvider(FeedBackController content)
    {
        _content =content;
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchGameObject(index);
    }

    public override void InitGameObject(int index)
    {
        _content.InitReplyGO(index);
    }
    
    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        // The index is dropped here, because the controller releases a row by its GameObject
        // alone.
        _content.ReleaseGameObject(go);
    }

   


}
