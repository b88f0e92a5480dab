using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The slaves the player holds, one row each, and after them one free place where a new slave can
/// be taken. A slave can be flogged (works more) and its income collected; the free place asks
/// for players to take (SlaverFreeList).
/// </summary>
public class SlaverMineList : IPanelBase
{
    private static SlaverMineList instance;
    public static SlaverMineList Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Server time of the last list of free players; the free list waits its cooldown from here.
    /// </summary>
    public uint lastRefreshListTimeStamp = 0;

    // Kinds of row.
    private const int ITEM_SLAVER = 0;
    private const int ITEM_FREE = 1;

    private SpriteLink spriteLink;
    private ScrollList scroll;
    // The rows the prefab holds; the grid's rows are copies of them.
    private GameObject slaverTemplate;
    private GameObject freeTemplate;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("list");
        slaverTemplate = spriteLink.GetTransform("slaverItem").gameObject;
        freeTemplate = spriteLink.GetTransform("freeItem").gameObject;
        slaverTemplate.SetActive(false);
        freeTemplate.SetActive(false);
    }

    protected override void OnStart()
    {
        scroll.gridDyn.SetContentProvider(new SlaverMineListContentProvider(this));
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    private List<PBMySlaver> GetSlavers()
    {
        if (HeroData.Instance.mSlaveData == null)
        {
            return new List<PBMySlaver>();
        }
        return HeroData.Instance.mSlaveData.slavers;
    }

    public int GetContentCount()
    {
        return GetSlavers().Count + 1;
    }

    public int GetItemTypeByIdx(int idx)
    {
        return idx < GetSlavers().Count ? ITEM_SLAVER : ITEM_FREE;
    }

    public GameObject FetchObj(int idx)
    {
        GameObject go = Instantiate(GetItemTypeByIdx(idx) == ITEM_SLAVER ? slaverTemplate : freeTemplate) as GameObject;
        go.SetActive(true);
        return go;
    }

    public void InitObj(int idx)
    {
        GameObject go = scroll.gridDyn.GetGOByIndex(idx);
        if (go == null)
        {
            return;
        }
        if (GetItemTypeByIdx(idx) == ITEM_FREE)
        {
            AttachButton(go.transform.FindChild("getBtn").gameObject, "OnClickGetSlaver", idx);
            return;
        }
        PBMySlaver slaver = GetSlavers()[idx];
        LanguageManager.Instance.SetSpriteText(go.transform.FindChild("name").GetComponent<UILabel>(), slaver.nick);
        go.transform.FindChild("income").GetComponent<UILabel>().text = string.Empty + slaver.cur_income;
        uint now = LocalServerTimeManager.Instance.GetNowTime();
        // A flogged slave can't be flogged again until the flogging is over.
        go.transform.FindChild("flogBtn").GetComponent<UIButton>().isEnabled = slaver.end_flog_time <= now;
        AttachButton(go.transform.FindChild("flogBtn").gameObject, "OnClickFlog", idx);
        AttachButton(go.transform.FindChild("collectBtn").gameObject, "OnClickCollect", idx);
        AttachButton(go.transform.FindChild("releaseBtn").gameObject, "OnClickRelease", slaver.role_id);
    }

    public void ReleaseObj(GameObject go, int idx)
    {
        Destroy(go);
    }

    private void AttachButton(GameObject btn, string func, object data)
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(btn);
        msg.target = gameObject;
        msg.functionName = func;
        msg.data = data;
    }

    private void OnClickFlog(GameObject go)
    {
        CGFlogReq req = new CGFlogReq();
        req.index = (uint)(int)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendData("protocol.CGFlogReq", req, false);
    }

    private void OnClickCollect(GameObject go)
    {
        GSNetManager.Instance.SendData("protocol.CGCollectReq", new CGCollectReq(), false);
    }

    private void OnClickRelease(GameObject go)
    {
        CGReleaseSlaverReq req = new CGReleaseSlaverReq();
        req.role_id = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendData("protocol.CGReleaseSlaverReq", req, false);
    }

    // The index of the place the new slave will take.
    private int getIdx = 0;

    private void OnClickGetSlaver(GameObject go)
    {
        getIdx = (int)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGRefreshSlaverListReq();
    }

    /// <summary>
    /// The slave data changed: the rows are built again.
    /// </summary>
    public void OnRecvNewData()
    {
        scroll.gridDyn.ResetContentProvider();
    }

    /// <summary>
    /// The players that can be taken: they are shown in the free list, which takes the one chosen
    /// into the place clicked.
    /// </summary>
    public void OnRecvFreeSlaverList(List<uint> roleIds)
    {
        GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, Consts.GamePrefabPath + Consts.GM_071NuLi_FreeList);
        SlaverFreeList freeList = go.GetComponent<SlaverFreeList>();
        freeList.SetGetSlaverIdx(getIdx);
        freeList.Init(roleIds);
    }

    /// <summary>
    /// success false: the slave could not be flogged now, and nothing changed.
    /// </summary>
    public void OnFlogSuccess(bool success)
    {
        if (!success)
        {
            return;
        }
        scroll.gridDyn.ReInitAllShowedItemWithoutRefresh();
    }

    public void OnGetSuccess(PBLootReward loot)
    {
        GameSceneController.Instance.ShowRewards(loot, string.Empty, false);
        scroll.gridDyn.ReInitAllShowedItemWithoutRefresh();
    }
}
