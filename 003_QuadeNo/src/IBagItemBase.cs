/*
 * Base for bag entries: Init stores the raw info for subclasses, and Refresh redraws the entry.
 */
using UnityEngine;
using data;

public class IBagItemBase : MonoBehaviour
{
    public object itemInfo;

    public virtual void Init(object info)
    {
        itemInfo = info;
    }

    public virtual void Refresh()
    { }
}

public class OrdinaryBagItemInfo
{
    public PBTemplateItem item;
}
