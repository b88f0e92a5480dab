/*
 * Dynamic grid provider that forwards count, fetch, init and release calls to a FormSubFormBook;
 * release ignores the index and passes only the object.
 */
using UnityEngine;


//可有Form预览
public class FormBookContentProvider : IUIGridDynContentProvider
{
    FormSubFormBook _content;
    public FormBookContentProvider(FormSubFormBook content)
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

    public override void ReleaseGameObject(int index, UnityEngine.GameObject go)
    {
        _content.ReleaseObj(go);
    }
}
