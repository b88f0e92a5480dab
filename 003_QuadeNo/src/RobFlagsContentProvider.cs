/*
 * Adapts RobInfoListController to the dynamic grid interface by forwarding fetch, count, init and
 * release calls to it.
 */
using data;

public class RobFlagsContentProvider : IUIGridDynContentProvider
{
    RobInfoListController _content;

    public RobFlagsContentProvider(RobInfoListController content)
    {
        _content = content;
    }

    public override UnityEngine.GameObject FetchGameObject(int index)
    {
        return _content.FetctGO(index);
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitGO(index);
    }

    /// <summary>
    /// Release passes only the game object; the index is ignored.
    /// </summary>
    public override void ReleaseGameObject(int index, UnityEngine.GameObject go)
    {
        _content.ReleaseObj(go);
    }
}
