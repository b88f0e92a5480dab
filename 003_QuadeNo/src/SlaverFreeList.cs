/*
 * Shows a scrolling list of role ids that can be claimed, runs a three-choice hand game when one
 * is picked, sends the claim request and animates the server's reply. Rows are built, filled and
 * pooled per index by FetchObj, InitObj and ReleaseObj. Filling waits on an asynchronous
 * player-info lookup that passes the row index back as callback data. A claim goes from
 * OnClickGetSlaver to the choice popup, then OnClickOneIdx and SendGetSlaver, and then
 * OnRecvGetSlaverResult. From there a chain of tween callbacks ends in OnClickDelateResultGO. The
 * refresh cooldown is read from a timestamp held by SlaverMineList.Instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SlaverFreeList : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel is
    /// alive.
    /// </summary>
    private static SlaverFreeList instance;
    public static SlaverFreeList Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;

    private ScrollList scroll;

    /// <summary>
    /// Holds the caller's list reference rather than a copy; GetContentCount reports 0 while it is
    /// still null.
    /// </summary>
    private List<uint> freeList;
    /// <summary>
    /// Role ids whose claim came back with result 0; their rows show the sign and a disabled get
    /// button. Nothing shown here clears it, so a failure stays marked across list refreshes.
    /// </summary>
    private List<uint> getFailList = new List<uint>();

    /// <summary>
    /// Cooldown in whole seconds between list refreshes, read from configuration in OnStart; the
    /// float is truncated by the cast.
    /// </summary>
    private uint refreshListCD = 0;

    /// <summary>
    /// Sent as the request's index field; set from outside through SetGetSlaverIdx.
    /// </summary>
    private int getIdx = 0;

    private UIButton refreshBtn;

    private UILabel refreshCDLabel;

    /// <summary>
    /// Accumulates real time so the body of OnUpdate runs about once per second.
    /// </summary>
    private float refreshCD = 0f;
    private bool canRefreshList = false;

    private GameObject nowSlectGO = null;
    /// <summary>
    /// Kept after the request is sent, because the result animation needs it to draw both hands.
    /// </summary>
    private ESelectIdx lastSelectedIdx = ESelectIdx.ESI_None;

    private GameObject nowSelectResultGO = null;
    /// <summary>
    /// Outcome of the last claim; OnClickDelateResultGO reads it to choose between closing the
    /// panel and refreshing rows.
    /// </summary>
    private bool success;

    /// <summary>
    /// Only one pending claim is tracked; a second get click before the reply overwrites it.
    /// </summary>
    private uint lastSelectedSlaver;

    #region unity callback
    /// <summary>
    /// Registers the singleton and caches the scroll here, because OnStart and the row callbacks
    /// rely on both.
    /// </summary>
    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("list");
    }

    /// <summary>
    /// Stamping the mine list with the current server time starts the cooldown that OnUpdate counts
    /// down.
    /// </summary>
    public void Init(List<uint> roleIds)
    {
        freeList = roleIds;
        if (SlaverMineList.Instance != null)
        {
            SlaverMineList.Instance.lastRefreshListTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        }
    }

    public void SetGetSlaverIdx(int idx)
    {
        getIdx = idx;
    }

    /// <summary>
    /// The functionName values are method names held as text, so renaming OnClickRefreshList or
    /// OnClickClose silently breaks these buttons.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();

        refreshBtn = spriteLink.GetButton("refreshBtn");
        refreshCDLabel = spriteLink.GetSpriteText("times");

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("refreshBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickRefreshList";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        refreshListCD = (uint)ConfigInstance.Instance().GetConstantFloatValue(701);

        // The content provider is installed last, after the refresh fields are ready.
        scroll.gridDyn.SetContentProvider(new SlaverFreeListContentProvider(this));
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Example: timestamp 1000, cooldown 30, now 1012 gives 1030 &gt; 1012, so the button is
    /// disabled and the label reads 18. At now 1030 the test fails, the button is re-enabled and
    /// the label is cleared, only on that transition.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();

        refreshCD += RealTime.deltaTime;

        if (refreshCD < 1f)
        {
            return;
        }
        // Resetting to zero drops the overshoot, so ticks land slightly later than exact
        // one-second steps.
        refreshCD = 0f;

        uint now = LocalServerTimeManager.Instance.GetNowTime();

        // Without the mine list there is no timestamp, and the button keeps whatever state it last
        // had.
        if (SlaverMineList.Instance == null)
        {
            return;
        }

        if (SlaverMineList.Instance.lastRefreshListTimeStamp + refreshListCD > now)
        {
            if (refreshBtn.isEnabled)
            {
                refreshBtn.isEnabled = false;
            }
            // This subtraction cannot underflow, because the branch guarantees the sum exceeds
            // now.
            refreshCDLabel.text = string.Empty + (SlaverMineList.Instance.lastRefreshListTimeStamp + refreshListCD - now);
        }
        else
        {
            if (refreshBtn.isEnabled == false)
            {
                refreshBtn.isEnabled = true;
                refreshCDLabel.text = string.Empty;
            }
        }
    }
    #endregion

    #region trigger fun
    /// <summary>
    /// Indices past the end get null. Otherwise a pooled row is taken and its get button carries
    /// the role id for OnClickGetSlaver.
    /// </summary>
    public GameObject FetchObj(int idx)
    {
        if (idx >= freeList.Count)
        {
            return null;
        }

        GameObject pref = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_071NuLi_FreeList_Res);
        SpriteLink sl = pref.GetComponent<SpriteLink>();

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("getBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGetSlaver";
        msg.data = freeList[idx];		

        return pref;
    }

    public int GetContentCount()
    {
        if (freeList == null)
        {
            return 0;
        }
        return freeList.Count;
    }

    /// <summary>
    /// The lookup is asynchronous, so the index travels as callback data and the row is found again
    /// when the info arrives.
    /// </summary>
    public void InitObj(int idx)
    {
        if (idx >= freeList.Count)
        {
            return;
        }

        LocalCacheInfoController.Instance.GetPlayerBaseInfo(freeList[idx], InitGameObject, idx);
    }

    /// <summary>
    /// The grid may have scrolled or the list may have shrunk before this runs, so the row is
    /// looked up again by index. The method returns early if the row is gone or the index is no
    /// longer valid.
    /// </summary>
    private void InitGameObject(PlayerBaseInfo info, System.Object data)
    {
        if (info == null)
        {
            return;
        }
        int realIdx = (int)data;
        GameObject itemgo = scroll.gridDyn.GetGOByIndex(realIdx);
        if (itemgo == null)
        {
            return;
        }

        if (realIdx >= freeList.Count)
        {
            return;
        }

        SpriteLink sl = itemgo.GetComponent<SpriteLink>();

        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("name"), info.baseInfo.nick);

        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("level"), "lvAppend", info.baseInfo.level);

        // The role image id comes from job, gender and level. Returning here skips the icon, sign,
        // info text and both buttons.
        RoleBase roleBase = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        if (roleBase == null)
        {
            return;
        }

        UISprite roleIcon = sl.GetPackedSprite("icon");
        // The default role icon is set first. When the player has an icon url, the downloaded
        // texture later replaces it through OnImageLoaded, which receives this sprite as context.
        IconDynAtlasManager.Instance.SetSprite(roleIcon, roleBase.iconAtlasPath, roleBase.iconSpriteName);
        string url = info.baseInfo.icon;
        if (string.IsNullOrEmpty(url) == false)		
        {
            ImageManager.Instance.GetTexture(url, OnImageLoaded, roleIcon);
        }

        Transform trs = sl.GetTransform("slaverSign");

        trs.gameObject.SetActive(getFailList.Contains(info.baseInfo.role_id));
        
        // Precedence: a named holder wins, then a positive slavernum with generic owned text,
        // otherwise the free text.
        if (string.IsNullOrEmpty(info.baseInfo.slaveholder_name) == false)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("info"), "slaver.ownner", info.baseInfo.slaveholder_name);
        }
        else if (info.baseInfo.slavernum > 0)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("info"), "slaver.info.ownner", null);
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("info"), "slaver.info.free", null);
        }


        UIButtonMessage msg = null;

        // Roles that already failed cannot be retried from this panel.
        if (getFailList.Contains(info.baseInfo.role_id) == false)
        {
            sl.GetButton("getBtn").isEnabled = true;
        }
        else
        {

            sl.GetButton("getBtn").isEnabled = false;
        }
        
        msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("roleBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOneRole";
        msg.data = info.baseInfo.role_id;
    }

    /// <summary>
    /// obj is the UISprite passed by InitGameObject; it is switched onto the dynamic atlas that
    /// holds the downloaded image.
    /// </summary>
    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        if (obj == null)
        {
            return;
        }

        UISprite image = (UISprite)obj;

        image.atlas = atlas;
        image.spriteName = spriteName;
    }

    /// <summary>
    /// The index is unused; the row simply goes back to the pool.
    /// </summary>
    public void ReleaseObj(GameObject go, int idx)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    /// <summary>
    /// The chosen hand is not part of the request; it is only used later to draw the result.
    /// </summary>
    private void SendGetSlaver()
    {
        protocol.CGGetSlaverReq req = new protocol.CGGetSlaverReq();
        req.role_id = lastSelectedSlaver;
        req.index = (uint)getIdx;
        GSNetManager.Instance.SendData("protocol.CGGetSlaverReq", req, false);
    }

    /// <summary>
    /// The popup is created once and then reused. Each item button carries its enum value as data,
    /// so one handler serves all three.
    /// </summary>
    private void ShowSelectAnim()
    {
        if (nowSlectGO == null)
        {
            nowSlectGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                                                            GameSceneController.ANCHOR_LAYER.GS_UI_ANIM,
                                                            Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan);
            if (nowSlectGO == null)
            {
                return;
            }
        }

        SpriteLink sl = nowSlectGO.GetComponent<SpriteLink>();

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("item1").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOneIdx";
        msg.data = ESelectIdx.ESI_STone;

        msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("item2").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOneIdx";
        msg.data = ESelectIdx.ESI_Scissor;

        msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("item3").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickOneIdx";
        msg.data = ESelectIdx.ESI_Cloth;

        msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("close").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCloseSelectAnim";
    }

    /// <summary>
    /// ESI_None is the initial pick and maps to an empty sprite name. item1 to item3 map to the
    /// next three values in order.
    /// </summary>
    private enum ESelectIdx
    {
        ESI_None,
        ESI_STone,
        ESI_Scissor,
        ESI_Cloth,
    }

    /// <summary>
    /// The data is unboxed through int and then cast back to the enum. The animation layer is
    /// cleared before the request goes out, and the reply arrives through OnRecvGetSlaverResult.
    /// </summary>
    private void OnClickOneIdx(GameObject go)
    {
        lastSelectedIdx = (ESelectIdx)(int)go.GetComponent<UIButtonMessage>().data;

        if (nowSlectGO != null)
        {
            GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
                                                   (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);            
        }

        SendGetSlaver();
    }

    /// <summary>
    /// Result 0 records the role in getFailList. Every sprite tween is started, but only the first
    /// one reports its finish and carries the result. OnSelectResultAnimEnd therefore runs once per
    /// reveal.
    /// </summary>
    private void ShowSelectResultAnim(PlayerBaseInfo info, System.Object obj)
    {
        if (info == null)
        {
            return;
        }
        
        // obj is the uint boxed in OnRecvGetSlaverResult, so it must be unboxed as uint.
        uint result = (uint)obj;

        if (result == 0)
        {
            if (getFailList.Contains(info.baseInfo.role_id) == false)
            {
                getFailList.Add(info.baseInfo.role_id);
            }
        }

        if (nowSelectResultGO == null)
        {
            nowSelectResultGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                                                                    GameSceneController.ANCHOR_LAYER.GS_UI_ANIM,
                                                                    Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan02);
            if (nowSelectResultGO == null)
            {
                return;
            }
        }

        SpriteLink sl = nowSelectResultGO.GetComponent<SpriteLink>();

        PlayerBaseInfo selfInfo = LocalCacheInfoController.Instance.GetHeroBaseInfo();

        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("myName"), selfInfo.baseInfo.nick);

        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("otherName"), info.baseInfo.nick);

        for (int i = 0; i < sl.sprites.Length; ++i)
        {
            TweenPosition tweenPos = sl.sprites[i].sprite.GetComponent<TweenPosition>();
            tweenPos.enabled = true;

            if (i == 0)
            {
                tweenPos.eventReceiver = gameObject;
                tweenPos.callWhenFinished = "OnSelectResultAnimEnd";
                tweenPos.data = result;
            }
        }
    }

    /// <summary>
    /// The opponent's hand is derived so it matches the outcome. On 0 it shows the hand that beats
    /// the player's, so Cloth gets Scissor; on 1 it shows the hand the player's beats, so Scissor
    /// gets Cloth. Any other result leaves otherSelect unchanged.
    /// </summary>
    private void OnSelectResultAnimEnd(UITweener tween)
    {
        if (nowSelectResultGO == null)
        {
            return;
        }
        uint result = (uint)tween.data;
        SpriteLink sl = nowSelectResultGO.GetComponent<SpriteLink>();

        UISprite mySelect = sl.GetPackedSprite("mySelect");
        mySelect.spriteName = GetSpriteNameBySelectIdx(lastSelectedIdx);

        UISprite otherSelect = sl.GetPackedSprite("otherSelect");

        switch (result)
        {
            case 0: /// lose
                {
                    switch (lastSelectedIdx)
                    {
                        case ESelectIdx.ESI_Cloth:
                            otherSelect.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_Scissor);
                            break;
                        case ESelectIdx.ESI_Scissor:
                            otherSelect.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_STone);
                            break;
                        case ESelectIdx.ESI_STone:
                            otherSelect.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_Cloth);
                            break;
                    }
                }
                break;
            case 1: /// win
                {
                    switch (lastSelectedIdx)
                    {
                        case ESelectIdx.ESI_Cloth:
                            otherSelect.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_STone);
                            break;
                        case ESelectIdx.ESI_Scissor:
                            otherSelect.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_Cloth);
                            break;
                        case ESelectIdx.ESI_STone:
                            otherSelect.spriteName = GetSpriteNameBySelectIdx(ESelectIdx.ESI_Scissor);
                            break;
                    }
                }
                break;
        }

        Transform target = sl.GetTransform("ani");

        // The added prefab must contain a child "01" with a TweenScale, which in turn has its own
        // child "01" with a UISprite.
        GameObject go = UIHelper.AddChild(target.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan02_Ani));
            
        Transform transform = go.transform.Find("01");

        TweenScale tweenScale = transform.GetComponent<TweenScale>();
        tweenScale.eventReceiver = gameObject;
        tweenScale.callWhenFinished = "AddSuccessAni";

        UISprite spriteAni = transform.FindChild("01").GetComponent<UISprite>();
        // Any nonzero result counts as success here, although the hand drawing above only handles
        // 1.
        if (result == 0)
        {
            spriteAni.spriteName = "NuLi_Bai";
            success = false;
        }
        else
        {
            success = true;
            spriteAni.spriteName = "NuLi_Sheng";
        }
    }

    /// <summary>
    /// Runs when the scale tween finishes. It reveals the reminder by restoring its scale and makes
    /// the whole result popup a dismiss button.
    /// </summary>
    private void AddSuccessAni(UITweener tween)
    {
        if (nowSelectResultGO == null)
        {
            return;
        }
        SpriteLink sl = nowSelectResultGO.GetComponent<SpriteLink>();
        sl.GetTransform("reminder").localScale = Vector3.one;

        //创建一个UIButtonMessage
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(nowSelectResultGO);
        msg.target = gameObject;
        msg.functionName = "OnClickDelateResultGO";
    }


    /// <summary>
    /// Closes the choice popup without sending any claim.
    /// </summary>
    private void OnClickCloseSelectAnim()
    {
        if (nowSlectGO != null)
        {
            Destroy(nowSlectGO);
        }
    }

    /// <summary>
    /// On success the panel closes and the timestamp becomes 0, so 0 + cooldown ≤ now and refresh
    /// is available at once. On failure the shown rows are refilled so the new fail sign and
    /// disabled button appear.
    /// </summary>
    private void OnClickDelateResultGO()
    {
        if (nowSelectResultGO != null)
        {
            Destroy(nowSelectResultGO);
        }
        
        if (success)
        {
            OnClickClose();
            if (SlaverMineList.Instance != null)
            {
                SlaverMineList.Instance.lastRefreshListTimeStamp = 0;
            }
        }
        else
        {
            scroll.gridDyn.ReInitAllShowedItemWithoutRefresh();
        }
    }

    private string GetSpriteNameBySelectIdx(ESelectIdx idx)
    {
        string result = string.Empty;
        switch (idx)
        {
            case ESelectIdx.ESI_Cloth:
                result = "NuLi_B";
                break;
            case ESelectIdx.ESI_Scissor:
                result = "NuLi_JD";
                break;
            case ESelectIdx.ESI_STone:
                result = "NuLi_ST";
                break;
        }
        return result;
    }

    /// <summary>
    /// Closes by destroying what GameSceneController holds on the module layer.
    /// </summary>
    private void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
                                               (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    /// <summary>
    /// During the cooldown OnUpdate keeps this button disabled.
    /// </summary>
    private void OnClickRefreshList()
    {
        GSNetManager.Instance.SendCGRefreshSlaverListReq();
    }

    private void OnClickGetSlaver(GameObject go)
    {
        lastSelectedSlaver = (uint)go.GetComponent<UIButtonMessage>().data;

        ShowSelectAnim();
    }

    private void OnClickOneRole(GameObject go)
    {
        uint role_id = (uint)go.GetComponent<UIButtonMessage>().data;
        LocalCacheInfoController.Instance.GetAllPlayerInfo(role_id, CheckRoleInfo, null);
    }

    /// <summary>
    /// Opens the player-view panel on the second module layer. It describes the hero as a player
    /// type, with the id taken from the role-id property.
    /// </summary>
    private void CheckRoleInfo(PlayerAllInfo info, System.Object obj)
    {
        if (info == null)
        {
            return;
        }

        GameObject checkGo = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, 
                                            (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, 
                                            checkGo);

        data.PBHero hero = new data.PBHero();
		hero.type = (uint)data.EHeroType.E_HEROTYPE_PLAYER;
		hero.id = info.allInfo.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId);
		CheckPlayerInfoController cpic = checkGo.GetComponent<CheckPlayerInfoController>();
        cpic.SetInfo(info, hero);
    }
    #endregion

    /// <summary>
    /// Init also restamps the cooldown, and resetting the provider makes the grid rebuild its rows
    /// for the new list.
    /// </summary>
    public void OnRecvNewSlaverList(List<uint> roleIds)
    {
        Init(roleIds);
        scroll.gridDyn.ResetContentProvider();
    }

    /// <summary>
    /// The result rides along as callback data, so ShowSelectResultAnim gets it together with the
    /// claimed role's info.
    /// </summary>
    public void OnRecvGetSlaverResult(uint result)
    {
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(lastSelectedSlaver, ShowSelectResultAnim, result);
    }
}
