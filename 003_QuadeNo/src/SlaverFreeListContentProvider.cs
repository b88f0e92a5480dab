/*
 * Serves the dynamic grid's requests for row count and for fetching, initialising and releasing
 * rows by passing each one to a SlaverFreeList.
 */
using UnityEngine;

/// <summary>
/// Passes the grid's callbacks to SlaverFreeList; release takes (go, index).
/// </summary>
public class SlaverFreeListContentProvider : IUIGridDynContentProvider
{
    /// <summary>
    /// Set only by the constructor; if it is null, every callback throws.
    /// </summary>
    private SlaverFreeList _content = null;

    public SlaverFreeListContentProvider(SlaverFreeList content)
    {
        _content = content;
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetchObj(index);
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitObj(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseObj(go, index);
    }
}
