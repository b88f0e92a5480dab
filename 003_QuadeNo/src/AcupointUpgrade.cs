/*
 * Lets the player pick warriors and souls from the bag to feed one acupoint of a warrior, then
 * sends all the picks as one engulf request. SetAcupoint must run before the lists draw: it fills
 * both id lists and gives each scroll a provider, which calls back into the count, fetch, init and
 * release methods. The picks are kept as template ids shared by both lists, so a row that is drawn
 * again later still shows its mark.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// Raising an acupoint by feeding it: two lists, the warriors in the bag and their souls; the
/// player picks some of each and the chosen ones are swallowed by the selected acupoint. A part of
/// the meridian tab, shown by its upgrade button.
/// </summary>
public class AcupointUpgrade : MonoBehaviour
{
    private SpriteLink spriteLink;
    private ScrollList warriorList;
    private ScrollList soulList;
    // The rows the prefab holds; the lists' rows are copies of them.
    private GameObject warriorTemplate;
    private GameObject soulTemplate;

    private uint warriorTemplateId;
    private uint acupointIndex;
    private List<object> warriors = new List<object>();
    private List<object> souls = new List<object>();
    // The template ids picked to be swallowed.
    private List<uint> selected = new List<uint>();

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        warriorList = spriteLink.GetScroll("warriorList");
        soulList = spriteLink.GetScroll("soulList");
        warriorTemplate = spriteLink.GetTransform("warriorItem").gameObject;
        soulTemplate = spriteLink.GetTransform("soulItem").gameObject;
        // The prefab rows are hidden so that only their copies show; each copy is activated when
        // it is fetched.
        warriorTemplate.SetActive(false);
        soulTemplate.SetActive(false);

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        msg.target = gameObject;
        // The button finds its handler by this name, so renaming OnClickEngulf breaks it.
        msg.functionName = "OnClickEngulf";
        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    /// <summary>
    /// The acupoint at index of the warrior to feed; the lists are filled from the bag.
    /// </summary>
    public void SetAcupoint(uint warriorTemplateId, uint index)
    {
        this.warriorTemplateId = warriorTemplateId;
        acupointIndex = index;
        // Picks made for an earlier acupoint are dropped.
        selected.Clear();
        // The items are boxed uint template ids, as the casts in the init methods show. Remove
        // compares them by value and takes out only the first match.
        warriors = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_WarriorCards);
        // The warrior being raised can't swallow itself.
        warriors.Remove(warriorTemplateId);
        souls = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_WarriorSouls);
        // Setting a provider makes the grid ask for counts and rows, so both lists are filled
        // first.
        warriorList.gridDyn.SetContentProvider(new AcupointUpgradeWarriorProvider(this));
        soulList.gridDyn.SetContentProvider(new AcupointUpgradeSoulProvider(this));
    }

    #region warriors
    public int GetWarriorCount()
    {
        return warriors.Count;
    }

    public GameObject FetchWarriorObj(int index)
    {
        // Every row is a fresh copy and index is not used here. Its content is set later, in
        // InitWarriorObj.
        GameObject go = Instantiate(warriorTemplate) as GameObject;
        go.SetActive(true);
        return go;
    }

    public void InitWarriorObj(int index)
    {
        // The grid may return null for an index it is not showing, and InitObj then does nothing.
        InitObj(warriorList.gridDyn.GetGOByIndex(index), (uint)warriors[index]);
    }

    public void ReleaseWarriorObj(GameObject go)
    {
        Destroy(go);
    }
    #endregion

    #region souls
    public int GetSoulCount()
    {
        return souls.Count;
    }

    public GameObject FetchSoulObj(int index)
    {
        GameObject go = Instantiate(soulTemplate) as GameObject;
        go.SetActive(true);
        return go;
    }

    public void InitSoulObj(int index)
    {
        InitObj(soulList.gridDyn.GetGOByIndex(index), (uint)souls[index]);
    }

    public void ReleaseSoulObj(GameObject go)
    {
        Destroy(go);
    }
    #endregion

    private void InitObj(GameObject go, uint templateId)
    {
        if (go == null)
        {
            return;
        }
        // The icon and quality are drawn only when the item config knows the id. The mark and the
        // click handler are set either way.
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);
        if (item != null)
        {
            IconDynAtlasManager.Instance.SetSprite(go.transform.FindChild("icon").GetComponent<UISprite>(), item.m_AtlasPath, item.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(go.transform.FindChild("quality").GetComponent<UISprite>(), item.Quality);
        }
        // A row that is drawn again takes its mark from selected, not from its earlier state.
        go.transform.FindChild("selected").gameObject.SetActive(selected.Contains(templateId));
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(go);
        msg.target = gameObject;
        msg.functionName = "OnClickItem";
        // The id travels with the button, so OnClickItem needs no index.
        msg.data = templateId;
    }

    private void OnClickItem(GameObject go)
    {
        uint templateId = (uint)go.GetComponent<UIButtonMessage>().data;
        // Toggles the clicked id and updates only this row's mark.
        if (selected.Contains(templateId))
        {
            selected.Remove(templateId);
        }
        else
        {
            selected.Add(templateId);
        }
        go.transform.FindChild("selected").gameObject.SetActive(selected.Contains(templateId));
    }

    private void OnClickEngulf(GameObject go)
    {
        // With nothing picked, no request is sent and the panel stays open.
        if (selected.Count == 0)
        {
            return;
        }
        CGAcupointEngulfReq req = new CGAcupointEngulfReq();
        req.template_id = warriorTemplateId;
        req.index = acupointIndex;
        for (int i = 0; i < selected.Count; i++)
        {
            ItemAcupointEngulf item = new ItemAcupointEngulf();
            item.item_id = selected[i];
            // Each pick is sent as a count of one, so picking an id feeds one copy of it.
            item.num = 1;
            req.items.Add(item);
        }
        GSNetManager.Instance.SendData("protocol.CGAcupointEngulfReq", req, false);
        // The panel closes as soon as the request is sent and does not wait for the answer.
        // OnClickClose ignores its argument, so null is passed.
        OnClickClose(null);
    }

    private void OnClickClose(GameObject go)
    {
        // The panel is only hidden. Its lists and picks stay until the next SetAcupoint.
        gameObject.SetActive(false);
    }
}
