/*
 * Adapts a BagShowController to the dynamic grid content interface by forwarding each grid
 * callback (count, item type, fetch, init, release) to the matching bag method.
 */
using UnityEngine;
public class BagShowInfoProvider : IUIGridDynContentProvider
{
    BagShowController m_bagShow;
    public BagShowInfoProvider(BagShowController _bagShow)
    {
        m_bagShow = _bagShow;
    }


    override public  GameObject FetchGameObject(int index)
    {
        return m_bagShow.FetchObj(index);
    }

    override public int GetItemTypeByIndex(int index)
    {
        return m_bagShow.GetItemTypeByIndex(index);
    }

    override public int GetContentCount()
    {
        return m_bagShow.GetCount();
    }

    override public void InitGameObject(int index)
    {
        m_bagShow.InitObj(index);
    }

    override public void ReleaseGameObject(int index, GameObject go)
    {
        // The index is not forwarded; the bag receives only the GameObject to release.
        m_bagShow.ReleaseObj(go);
    }
}
