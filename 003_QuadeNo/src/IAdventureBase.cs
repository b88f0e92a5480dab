using data;
using UnityEngine;
// This is the base class for each advanture item.
// Instead of creating a new item instance when the scrollview need to be updated,
// an item object is created once and its data is reset.
public class IAdventureBase : MonoBehaviour
{
    /// <summary>
    /// Unity messages are forwarded to virtual hooks so subclasses override OnStart, OnUpdate and
    /// OnDestroyCallBack instead of the private Unity methods.
    /// </summary>
    private void Start()
    {
        OnStart();
    }

    private void OnDestroy()
    {
        OnDestroyCallBack();
    }

    private void Update()
    {
        OnUpdate();
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnUpdate()
    {
    }

    protected virtual void OnDestroyCallBack()
    {
    }


    // call this function to update the item.
    public virtual void Refresh()
    {
    }

    // a data should contain all data it needs. This function sets the data and updates the info.
    public virtual void SetDataAndRefresh(object obj)
    {
        return;
    }

}
