/*
 * Adapts the dynamic grid's content callbacks to the owning FriendPanel by passing each call
 * straight to it. The release index is dropped, because the pool only needs the object.
 */
using UnityEngine;

public class FriendPanelProvider : IUIGridDynContentProvider {
    private FriendPanel m_FriendPanel;

    public FriendPanelProvider(FriendPanel _friendPanel) 
    {
        m_FriendPanel = _friendPanel;
    }

    public override GameObject FetchGameObject(int index)
    {
        return m_FriendPanel.FetchObj(index);
    }

    public override int GetContentCount()
    {
        return m_FriendPanel.GetCount();
    }

    public override void InitGameObject(int index)
    {
        m_FriendPanel.InitObj(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        m_FriendPanel.ReleaseObj(go);
    }
}
