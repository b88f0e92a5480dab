/*
 * Three UI pieces live here. The first is a ranking panel: it asks the server for three ranking
 * lists when it wakes, keeps each reply, and shows one list at a time in a dynamic grid, which it
 * feeds through a small provider adapter. The second is a controller that runs a timed loop. It
 * schedules a request, waits for the reply, appends a result row to a scrolling list, and
 * schedules the next request until the loop fails, finishes or pauses for a buff choice. The third
 * is an adventure data entry that registers itself with AdventureDataManager when it is
 * constructed. The panel and the controller expose their live component through a static Instance
 * field, which is set in Awake and cleared on destruction.
 */
using data;
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System;

/// <summary>
/// Forwards each call from the dynamic grid to the BloodFightRankList it was built with, so the row
/// count and row contents always follow that panel's nowRankList; it keeps no other state.
/// </summary>
public class BloodFightRankProvider : IUIGridDynContentProvider
{
    private BloodFightRankList                    m_rankList;

    public BloodFightRankProvider(BloodFightRankList rankList)
    {
        m_rankList = rankList;
    }

    override public GameObject FetchGameObject(int index)
    {
        return m_rankList.FetchObj(index);
    }

    override public int GetContentCount()
    {
        return m_rankList.GetRankListCount();
    }

    /// <summary>
    /// The grid calls this after an object is placed at index; the panel then looks that object up
    /// by index and fills it.
    /// </summary>
    override public void InitGameObject(int index) 
    {
        m_rankList.InitObj(index);
    }

    /// <summary>
    /// The index is dropped: only the GameObject matters, and it goes back to the pool it was
    /// fetched from.
    /// </summary>
    override public void ReleaseGameObject(int index, GameObject go)  
    {
        m_rankList.ReleaseObj(go);
    }
}


/// <summary>
/// 每周血战排行面板
/// </summary>
public class BloodFightRankList : IPanelBase
{
    /// <summary>
    /// Assigned in Awake and reset to null in OnDestroyCallBack, so Instance is null before the
    /// panel wakes and after it is destroyed; callers must check it.
    /// </summary>
    private static BloodFightRankList instance;

    private SpriteLink                                      spriteLink;
    private ScrollList                                      scrollList;

    /// <summary>
    /// Each list is replaced by the reference from the matching server reply rather than copied
    /// into; all three are empty until their reply arrives.
    /// </summary>
    private List<PBBloodFightRankItem>                      fourRank = new List<PBBloodFightRankItem>();
    private List<PBBloodFightRankItem>                      fiveRank = new List<PBBloodFightRankItem>();
    private List<PBBloodFightRankItem>                      sixRank = new List<PBBloodFightRankItem>();

    /// <summary>
    /// The list the grid actually renders. It is filled by copying elements from one of the three
    /// stored lists, so Clear on it never empties the stored data.
    /// </summary>
    private List<PBBloodFightRankItem>                      nowRankList = new List<PBBloodFightRankItem>();
    private EBloodFightRankType                             nowRankType = EBloodFightRankType.BFRT_FourCards;

    /// <summary>
    /// Read once in Awake and given to all three checkboxes, so they share one group and switch as
    /// a set.
    /// </summary>
    private int                                             toggleGroup;

    private bool                                            hasInit = false;

    private string                                          UIATLAS_PATH = "Texture/UI/UI01";

    public BloodFightRankList()
    {
        
    }

    public static BloodFightRankList Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Sends one ranking request per card count (four, five, six). Each reply is later handled on
    /// its own by OnRecvRankList, in whatever order the replies arrive.
    /// </summary>
    void Awake()
    {
        instance = this;
        toggleGroup = UIToggle.NowToggleGroup;
        GSNetManager.Instance.SendCGGetBloodFightRankReq((uint)EBloodFightRankType.BFRT_FourCards);
        GSNetManager.Instance.SendCGGetBloodFightRankReq((uint)EBloodFightRankType.BFRT_FiveCards);
        GSNetManager.Instance.SendCGGetBloodFightRankReq((uint)EBloodFightRankType.BFRT_SixCards);

        spriteLink = gameObject.GetComponent<SpriteLink>();

        UIButton closeButton = spriteLink.GetButton("close");
        UIButtonMessage closeMessage = closeButton.gameObject.AddComponent<UIButtonMessage>();
        closeMessage.target = this.gameObject;
        // UIButtonMessage calls the handler by its string name, so renaming OnClickClose breaks
        // the close button without any compile error.
        closeMessage.functionName = "OnClickClose";

        scrollList = spriteLink.GetScroll("list");
    }

    /// <summary>
    /// Installs the provider so the grid reads count and rows from this panel; if the "list" scroll
    /// was not found, the grid never gets a provider.
    /// </summary>
    override protected void OnStart()
    {
        base.OnStart();
        if(null == scrollList)
        {
            return;
        }
        scrollList.gridDyn.SetContentProvider(new BloodFightRankProvider(this));
        scrollList.panel.ResetPosition();
    }

    /// <summary>
    /// Runs once per ranking reply. It stores the list for the reply's type, wires the three
    /// checkboxes, and rebuilds the view. The view is always reset to the four-card list, whichever
    /// checkbox was selected before.
    /// </summary>
    public void OnRecvRankList(GCGetBloodFightRankAck data)
    {
        // A reply that arrives while spriteLink is null returns here without being stored.
        if(null == data || null == spriteLink)
        {
            return;
        }
        
        switch ((EBloodFightRankType)data.type)
        {
            case EBloodFightRankType.BFRT_FourCards:
                fourRank = data.rank;
                break;
            case EBloodFightRankType.BFRT_FiveCards:
                fiveRank = data.rank;
                break;
            case EBloodFightRankType.BFRT_SixCards:
                sixRank = data.rank;
                break;
            // An unknown type stores nothing, but the checkboxes are still wired and the view is
            // still rebuilt from the four-card list.
            default:
                Debug.Log("GCGetBloodFightRankAck type is error ..");
                break;
        }

        UIToggle toggle = null;
        toggle = spriteLink.GetCheckBox("four");
        toggle.group = toggleGroup;
        // Only the four-card checkbox starts active, which matches InitRankListInfo always showing
        // the four-card list.
        toggle.startsActive = true;
        // The enum stored here is read back through UIToggle.current in OnToggleChange to pick
        // which list to show.
        toggle.data = EBloodFightRankType.BFRT_FourCards;
        EventDelegate.Add(toggle.onChange, OnToggleChange);

        toggle = spriteLink.GetCheckBox("five");
        toggle.group = toggleGroup;
        toggle.data = EBloodFightRankType.BFRT_FiveCards;
        EventDelegate.Add(toggle.onChange, OnToggleChange);

        toggle = spriteLink.GetCheckBox("six");
        toggle.group = toggleGroup;
        toggle.data = EBloodFightRankType.BFRT_SixCards;
        EventDelegate.Add(toggle.onChange, OnToggleChange);
        
        InitRankListInfo();
    }

    /// <summary>
    /// Copies the four-card list into nowRankList and records that type, then asks the grid to
    /// refresh and reposition and the panel to reset. OnToggleChange uses the same three-call
    /// sequence.
    /// </summary>
    private void InitRankListInfo()
    {
        if(null == scrollList)
        {
            return;
        }
        
        nowRankList.Clear();
        nowRankType = EBloodFightRankType.BFRT_FourCards;
        for(int i = 0; i < fourRank.Count; i++)
        {
            nowRankList.Add(fourRank[i]);
        }
        scrollList.gridDyn.Refresh();
        scrollList.gridDyn.Reposition(true);
        scrollList.panel.ResetPosition();
    }

    /// <summary>
    /// obj is the checkbox's new state. nowRankList is cleared whatever that state is. Only the
    /// checkbox turning on refills it, from the list matching its stored type, and refreshes the
    /// grid; a checkbox turning off leaves the list empty and does no refresh.
    /// </summary>
    void OnToggleChange(object obj)
    {
        nowRankList.Clear();
        if ((bool)obj)
        {
            EBloodFightRankType type = (EBloodFightRankType)(int)UIToggle.current.data;
            nowRankType = type;
            if (EBloodFightRankType.BFRT_FourCards == nowRankType)
            {
                for (int i = 0; i < fourRank.Count; i++)
                {
                    nowRankList.Add(fourRank[i]);
                }
            }
            else if (EBloodFightRankType.BFRT_FiveCards == nowRankType)
            {
                for (int i = 0; i < fiveRank.Count; i++)
                {
                    nowRankList.Add(fiveRank[i]);
                }
            }
            else if (EBloodFightRankType.BFRT_SixCards == nowRankType)
            {
                for (int i = 0; i < sixRank.Count; i++)
                {
                    nowRankList.Add(sixRank[i]);
                }
            }
            if (null != scrollList)
            {
                scrollList.gridDyn.Refresh();
                scrollList.gridDyn.Reposition(true);
                scrollList.panel.ResetPosition();
            }
        }

    }

    /// <summary>
    /// This is the count the provider reports to the grid, so the grid shows one row per entry in
    /// the currently selected list.
    /// </summary>
    public int GetRankListCount()
    {
        return nowRankList.Count;
    }

    /// <summary>
    /// The index is not used: every row comes from the same pooled prefab, and InitObj fills in its
    /// content later.
    /// </summary>
    public GameObject FetchObj(int index)
    {
        GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_PaiHang_Res);
        
        return obj;
    }

    /// <summary>
    /// Returns early when the index is at or past the list's end, or when the grid has no object at
    /// that index yet. Otherwise it writes name, level, VIP, points, stars and rank into the row's
    /// named text fields.
    /// </summary>
    public void InitObj(int index)
    {
        if (null == nowRankList || null == scrollList)
        {
            return;
        }
        if (index >= nowRankList.Count)
        {
            return;
        }
        GameObject obj = scrollList.gridDyn.GetGOByIndex(index);
        if (null == obj)
        {
            return;
        }

        SpriteLink rankSpriteLink = obj.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(rankSpriteLink.GetSpriteText("name"), Utility.GetStringFromUnicode(nowRankList[index].nick));

        LanguageManager.Instance.SetSpriteTextWithStringId(
                                        rankSpriteLink.GetSpriteText("lv"),
                                        "lvAppend",
                                        nowRankList[index].level
                                        );

        rankSpriteLink.GetSpriteText("vip").text = "" + nowRankList[index].vip_level;

        // Points stay 0 when final_spot is 0. Otherwise they come from the config entry whose id
        // is final_spot, whatever the selected card count.
        uint fourPoint = 0;
        if(0 != nowRankList[index].final_spot)
        {
            fourPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowRankList[index].final_spot).point;
        }
        rankSpriteLink.GetSpriteText("point").text = "" + fourPoint;
        
        rankSpriteLink.GetSpriteText("star").text = "" + nowRankList[index].final_stars;

        // Rank is the list position plus one, so the server's list order is shown as the ranking:
        // index 0 displays "1".
        rankSpriteLink.GetSpriteText("rank").text = "" + (index + 1);
        
        // The role id rides on the button message and is read back in OnClickCheckHero, so each
        // row's button opens its own player.
        UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(rankSpriteLink.GetButton("check").gameObject);
        buttonMessage.target = this.gameObject;
        buttonMessage.data = nowRankList[index].role_id;
        buttonMessage.functionName = "OnClickCheckHero";

        // Compares the row's role id with the local player's role id. The player's own row hides
        // the check button and uses a different background tint.
        bool isMe = (nowRankList[index].role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId));

        if (!isMe)
        {
            (rankSpriteLink.GetButton("check")).gameObject.SetActive(true);
            rankSpriteLink.GetPackedSprite("bg").color = new Color(250f / 255f, 235f / 255f, 165f / 255f);
        }
        else
        {
            (rankSpriteLink.GetButton("check")).gameObject.SetActive(false);
            rankSpriteLink.GetPackedSprite("bg").color = new Color(200f / 255f, 145f / 255f, 20f / 255f);
        }
    }

    public void ReleaseObj(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }
    
    override protected void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    override protected void OnUpdate() 
    {
        base.OnUpdate();
    }

    public override void Refresh()
    {
    }

    void OnClickClose(GameObject obj)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    /// <summary>
    /// Builds a player-type PBHero from the clicked row's role id. The same object is passed as
    /// both the lookup argument and the callback state, so DetateHero can hand it on to SetInfo.
    /// </summary>
    void OnClickCheckHero(GameObject go)
    {
        UIButtonMessage buttonMessage = go.GetComponent<UIButtonMessage>();
        uint targetId = (uint)buttonMessage.data;

        PBHero hero = new PBHero();
        hero.id = targetId;
        hero.type = (uint)EHeroType.E_HEROTYPE_PLAYER;

        LocalCacheInfoController.Instance.GetAllPlayerInfo(hero, DetateHero, hero);
        
    }

    /// <summary>
    /// A null info means nothing is shown. Otherwise the player-info prefab is instantiated, shown
    /// as a modal at GS_UI_MODULE_2, and given both the info and the PBHero.
    /// </summary>
    void DetateHero(PlayerAllInfo info, object obj)
    {
        if(null == info)
        {
            return;
        }
        GameObject go = GameObject.Instantiate(
            ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;

        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, go);

        CheckPlayerInfoController control = go.GetComponent<CheckPlayerInfoController>();
        control.SetInfo(info, (PBHero)obj);
    }

}

/// <summary>
/// Drives a timed request loop. Start calls Sleep, which invokes SendMopUpReq after 2 seconds; that
/// sends a request and sets waitReply. OnRecvMopUpResult then appends a row and, while play is
/// true, calls Sleep again. The loop stops on a failed result, when BASEID passes LEFTSTAR, or when
/// a type-2 stage hands control to the buff UI; AddBuffInfoToList restarts it after a buff is
/// chosen.
/// </summary>
public class BloodFightSaoDangController : MonoBehaviour
{
    static private BloodFightSaoDangController              instance;

    private SpriteLink                          spritelink;

    private ScrollList                          list;

    /// <summary>
    /// Set by a failed reply. When it is set, OnClickClose also makes the panel force-quit.
    /// </summary>
    private bool                                isFail = false;

    /// <summary>
    /// The most recently placed row; each new row is stacked below it, and it is null until the
    /// first row is placed.
    /// </summary>
    private Transform                           lastTrans = null;

    /// <summary>
    /// True while the loop should keep scheduling requests. It is flipped by the pause button, by a
    /// failed reply, by a type-2 stage and by the buff reply.
    /// </summary>
    private bool                                play = true;

    /// <summary>
    /// True from sending a request until its reply arrives, so resuming from pause does not
    /// schedule a second request while one is outstanding.
    /// </summary>
    private bool                                waitReply = false;

    public BloodFightSaoDangController()
    {
    }

    static public BloodFightSaoDangController Instance
    {
        get
        {
            return instance; 
        }
    }

    void Awake()
    {
        instance = this;
        spritelink = gameObject.GetComponent<SpriteLink>();

        UIButtonMessage closeMessage = spritelink.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
        closeMessage.target = this.gameObject;
        closeMessage.functionName = "OnClickClose";
        
        list = spritelink.GetScroll("list");
    }

    /// <summary>
    /// The start button is wired and labelled with the pause text, because the loop is already
    /// running; the first request is scheduled at the end of Start.
    /// </summary>
    void Start()
    {
        UIButtonMessage closeMessage = spritelink.GetButton("start").gameObject.AddComponent<UIButtonMessage>();
        closeMessage.target = this.gameObject;
        closeMessage.functionName = "OnClickStart";
        LanguageManager.Instance.SetSpriteTextWithStringId(
                                                        spritelink.GetButton("start").gameObject.GetComponentInChildren<UILabel>(),
                                                        "static.pause"
                                                           );

        Sleep();
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Reached from the close button, and from the start button once the failure or end path has
    /// redirected it here. It always tells the panel the run is over, and also forces a quit when
    /// the run failed.
    /// </summary>
    private void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        if(null != BloodFightPanel.Instance)
        {
            BloodFightPanel.Instance.SaoDangIsOver();
        }
        if(isFail && null != BloodFightPanel.Instance)
        {
            BloodFightPanel.Instance.BloodFightForceQuit();
        }
    }

    /// <summary>
    /// The first row goes to the origin. Each later row goes below the previous one by that row's
    /// height plus 5: for example, a previous row at y=0 and 80 high puts the new row at -85. The
    /// collider goes on the previous row, whose size is final by then. If the new row's bottom
    /// falls below the clip region's bottom edge (centre y minus half height), the panel springs at
    /// strength 8 to y = -rowY - height/2 + rowHeight. For example, with a clip centre at 0 and
    /// height 400, a row at -300 that is 80 high gives 300 - 200 + 80 = 180.
    /// </summary>
    private void SetPosAndAddBoxCollider(Transform nowTrans)
    {
        if(lastTrans == null)
        {
            nowTrans.transform.localPosition = Vector3.zero;
            lastTrans = nowTrans;
            return;
        }

        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(lastTrans);
        nowTrans.transform.localPosition = new Vector3(0f, lastTrans.localPosition.y - (bounds.max.y - bounds.min.y) - 5f, 0f);
        NGUITools.AddWidgetCollider(lastTrans.gameObject);
        lastTrans = nowTrans;

        bounds = NGUIMath.CalculateRelativeWidgetBounds(nowTrans);
        UIPanel panel = list.panel.gameObject.GetComponent<UIPanel>();       
        if(lastTrans.localPosition.y - (bounds.max.y - bounds.min.y) < panel.baseClipRegion.y - panel.baseClipRegion.w / 2f)
        {
           SpringPanel.Begin(panel.gameObject, new Vector3(0f, -lastTrans.localPosition.y 
                            - panel.baseClipRegion.w / 2f
                            + (bounds.max.y - bounds.min.y), 0f), 8f);
        }
    }

    /// <summary>
    /// Toggles pause. Resuming schedules a request unless one still awaits its reply; pausing
    /// cancels any pending one with CancelInvoke.
    /// </summary>
    void OnClickStart()
    {
        // The label shows the action the next click will take. After a failure or the end of the
        // run, the button's handler is switched to OnClickClose, so this no longer runs.
        if(!play)
        {      
            play = !play;
            if(!waitReply)
            {
                Sleep();
            }
            LanguageManager.Instance.SetSpriteTextWithStringId(
                                                        spritelink.GetButton("start").gameObject.GetComponentInChildren<UILabel>(),
                                                        "static.pause"
                                                           );

            return;
        }
         else
        {
            play = !play;
            // This cancels every pending Invoke on this behaviour, which in this code is only
            // SendMopUpReq. A request already sent still gets its reply, but with play false that
            // reply schedules nothing further.
            CancelInvoke();
            LanguageManager.Instance.SetSpriteTextWithStringId(
                                                        spritelink.GetButton("start").gameObject.GetComponentInChildren<UILabel>(),
                                                        "static.start"
                                                           );
            return;
        }
    }


    /// <summary>
    /// waitReply is cleared before the null check, so even an empty reply lets a later resume
    /// schedule the next request.
    /// </summary>
    public void OnRecvMopUpResult(GCBloodFightMopUpAck data)
    {
        waitReply = false;
        if(null == data)
        {
            return;
        }
        GameObject oneInfo = NGUITools.AddChild(
                                            list.grid.gameObject,
                                            ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes));
        SpriteLink oneInfoSpriteLink = oneInfo.GetComponent<SpriteLink>();
                
               
        if (data.win)
        {
            Transform pointTrans = oneInfoSpriteLink.GetTransform("point");
            pointTrans.gameObject.SetActive(true);

            Transform rewardTrans = oneInfoSpriteLink.GetTransform("dropText");

            // The result row is described by the template one below the current BASEID role value.
            uint nowBaseId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLE_INTVAR_BLOODFIGHT_BASEID) - 1;
            
            BloodFightTemplate bloodFightTemplate = ConfigInstance.Instance().GetBlootFightBaseById(nowBaseId);

            rewardTrans.gameObject.SetActive(true);
            // Type 1 shows points and stars, where stars is stars times factor: 3 stars with
            // factor 2 displays "6". Type 3 shows the box text and hides the stars. Any other type
            // leaves both texts as the prefab has them.
            if (1 == bloodFightTemplate.type)
            {
                uint point = 0;
                if (0 != nowBaseId)
                {
                    point = ConfigInstance.Instance().GetBlootFightBaseById(nowBaseId).point;
                }

                LanguageManager.Instance.SetSpriteTextWithStringId(
                                            pointTrans.FindChild("num").GetComponent<UILabel>(),
                                            "static.bloodFight.saodangInfo.point",
                                            point
                                                          );
                rewardTrans.FindChild("Star").gameObject.SetActive(true);
                rewardTrans.FindChild("Star/star").GetComponent<UILabel>().text = "" + data.stars * data.factor;

            }
            else if (3 == bloodFightTemplate.type)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(
                                            pointTrans.FindChild("num").GetComponent<UILabel>(),
                                            "static.bloodFight.saodangInfo.box"
                                                          );

                rewardTrans.FindChild("Star").gameObject.SetActive(false);
            }

            // There are four reward slots, Item0 to Item3, and one counter, showNum, is shared by
            // both loops: template items fill slots first, then parameter awards take what is
            // left. Three items leave one slot for parameter awards.
            if (null != data.rewards)
            {
                Transform itemTrans = oneInfoSpriteLink.GetTransform("dropItem");
                itemTrans.gameObject.SetActive(true);

                // Slots are taken in the dictionary's enumeration order, and any items beyond four
                // are not shown.
                Dictionary<uint, uint> itemList = GetTemplateList(data.rewards);
                uint showNum = 0;
                foreach (uint key in itemList.Keys)
                {
                    if (showNum >= 4)
                    {
                        break;
                    }
                    uint num = itemList[key];
                    // A zero count can only come from a template award with num 0; it is skipped
                    // and takes no slot.
                    if (0 == num)
                    {
                        continue;
                    }
                    ItemBase item = ConfigInstance.Instance().GetItem(key);
                    if (null == item)
                    {
                        continue;
                    }
                    GameObject rewardItem = itemTrans.FindChild(string.Format("Item{0}", showNum)).gameObject;
                    rewardItem.SetActive(true);
                    SpriteLink rewardItemLink = rewardItem.GetComponent<SpriteLink>();
                    IconDynAtlasManager.Instance.SetSprite(rewardItemLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
                    UIHelper.SetQualitySpriteByQuality(rewardItemLink.GetPackedSprite("quality"), item.Quality);
                    if(num >= 1)
                    {
                        rewardItemLink.GetSpriteText("num").text = "" + num;
                    }                   
                    
                    LanguageManager.Instance.SetSpriteText(rewardItemLink.GetSpriteText("name"),
                                                         Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
                   
                    // Hidden first and shown again only for soul-type items.
                    rewardItemLink.GetTransform("hun").gameObject.SetActive(false);
                    if (((uint)EItemType.SOUL) == item.ItemType)
                    {
                        rewardItemLink.GetTransform("hun").gameObject.SetActive(true);
                        LanguageManager.Instance.SetSpriteTextWithStringId(rewardItemLink.GetSpriteText("hun"), "acupoint.hun");
                    }

                    SetRewardItemShowEffect(rewardItem, showNum);

                    showNum++;                  
                }

                for (int i = 0; i < data.rewards.param_awards.Count; i++)
                {
                    if (showNum >= 4)
                    {
                        break;
                    }
                    // Identify-type parameter awards are skipped and take no slot.
                    if((uint)EParamAwardType.EPAPT_IDENTIFY == data.rewards.param_awards[i].param_award_type)
                    {
                        continue;
                    }
                    GameObject rewardItem = itemTrans.FindChild(string.Format("Item{0}", showNum)).gameObject;
                    rewardItem.SetActive(true);
                    SpriteLink rewardItemLink = rewardItem.GetComponent<SpriteLink>();
                    
                    UIHelper.InitRewardParamSprite(
                                rewardItemLink.GetPackedSprite("icon"),
                                (EParamAwardType)data.rewards.param_awards[i].param_award_type);

                    // Parameter awards have no item record, so they get quality 1 and the white
                    // name colour.
                    UIHelper.SetQualitySpriteByQuality(rewardItemLink.GetPackedSprite("quality"), 1);

                    if (data.rewards.param_awards[i].value >= 1)
                    {
                        rewardItemLink.GetSpriteText("num").text = "" + data.rewards.param_awards[i].value;
                    }

                    LanguageManager.Instance.SetSpriteText(rewardItemLink.GetSpriteText("name"),
                                                         Consts.ItemQualityColorStr[EItemQuality.EIQ_WHITE] 
                                                         + LanguageManager.Instance.GetTextById(
                                                         ((EParamAwardType)data.rewards.param_awards[i].param_award_type).ToString())
                                                         + "[-]");
                    
                    rewardItemLink.GetTransform("hun").gameObject.SetActive(false);
                    
                    SetRewardItemShowEffect(rewardItem, showNum);

                    showNum++;
                }

                // showNum is unsigned, so this means nothing was shown, and the empty reward
                // container is hidden.
                if(showNum <= 0)
                {
                    itemTrans.gameObject.SetActive(false);  
                }
            }

            SetPosAndAddBoxCollider(oneInfo.transform);
        }
        else
        {
            // On failure both flags are flipped rather than assigned. With the loop running, play
            // goes from true to false, so no next request is scheduled, and isFail goes from false
            // to true.
            oneInfoSpriteLink.GetTransform("text").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(
                                        oneInfoSpriteLink.GetSpriteText("text"),
                                        "static.bloodFight.saodangInfo.fail");
            isFail = !isFail;
            play = !play;
            // The start button becomes a close button: its label changes and its existing
            // UIButtonMessage, whose target is still this object from Start, now calls
            // OnClickClose.
            GameObject closeButton = spritelink.GetButton("start").gameObject;
            LanguageManager.Instance.SetSpriteTextWithStringId(
                                                                closeButton.gameObject.GetComponentInChildren<UILabel>(),
                                                                "saodang.close");
            UIButtonMessage closeMessage = closeButton.GetComponent<UIButtonMessage>() == null ?
                                            closeButton.AddComponent<UIButtonMessage>() : 
                                            closeButton.GetComponent<UIButtonMessage>();
            closeMessage.functionName = "OnClickClose";
            SetPosAndAddBoxCollider(oneInfo.transform);

            // Returning here skips the end-of-run check and the rescheduling below.
            return;
        }

        // The run ends when the BASEID role value exceeds the LEFTSTAR role value: for example, 31
        // against 30 shows the end row and sends no further request.
        if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLE_INTVAR_BLOODFIGHT_BASEID) 
             > HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_LEFTSTAR))
        {
            MopUpOver();
            return;
        }

        if (play)
        {
            Sleep();
        }
    }

    /// <summary>
    /// Each reward slot scales from 2 down to 0.6 over 0.2 seconds with a bounce. Each slot starts
    /// 0.1 seconds after the one before, so slot 3 begins after 0.3 seconds.
    /// </summary>
    private void SetRewardItemShowEffect(GameObject go, uint index)
    {
        if (null != go)
        {
            TweenScale ts = go.gameObject.AddComponent<TweenScale>();
            ts.from = new Vector3(2f, 2f, 1f);
            ts.to = new Vector3(0.6f, 0.6f, 1f);
            ts.duration = 0.2f;
            ts.delay = index * 0.1f;
            ts.method = UITweener.Method.BounceOut;
        }
    }

    /// <summary>
    /// Counts rewards per template id. Every entry in the equips, books, org_air, skills, warrior
    /// cards and words lists adds 1, and template awards add their num. Equal ids from different
    /// lists merge: two equips with id 100 plus a template award for 100 with num 5 give 100 → 7.
    /// </summary>
    private Dictionary<uint,uint> GetTemplateList(PBLootReward reward)
    {
        Dictionary<uint, uint> dic = new Dictionary<uint,uint>();
        for(int i = 0; i < reward.equips.Count; i++)
        {
            uint key = reward.equips[i].template_id;
            if(!dic.ContainsKey(key))
            {
                dic[key] = 1;
            }
            else
            {
                dic[key]++;
            }
        }
        for (int i = 0; i < reward.form_book.Count; i++)
        {
            uint key = reward.form_book[i].template_id;
            if (!dic.ContainsKey(key))
            {
                dic[key] = 1;
            }
            else
            {
                dic[key]++;
            }
        }
        for (int i = 0; i < reward.org_air.Count; i++)
        {
            uint key = reward.org_air[i].template_id;
            if (!dic.ContainsKey(key))
            {
                dic[key] = 1;
            }
            else
            {
                dic[key]++;
            }
        }
        for (int i = 0; i < reward.skill.Count; i++)
        {
            uint key = reward.skill[i].template_id;
            if (!dic.ContainsKey(key))
            {
                dic[key] = 1;
            }
            else
            {
                dic[key]++;
            }
        }
        for (int i = 0; i < reward.warrior_cards.Count; i++)
        {
            uint key = reward.warrior_cards[i].base_warrior.template_id;
            if (!dic.ContainsKey(key))
            {
                dic[key] = 1;
            }
            else
            {
                dic[key]++;
            }
        }
        for (int i = 0; i < reward.words.Count; i++)
        {
            uint key = reward.words[i].template_id;
            if (!dic.ContainsKey(key))
            {
                dic[key] = 1;
            }
            else
            {
                dic[key]++;
            }
        }
        for (int i = 0; i < reward.template_awards.Count; i++)
        {
            uint key = reward.template_awards[i].template_id;
            if (!dic.ContainsKey(key))
            {
                // Starts at 0 so that the award's own num is added, unlike the other lists, which
                // count 1 per entry.
                dic[key] = 0;
            }
            dic[key] += reward.template_awards[i].num;
        }
        return dic;
    }

    private void Sleep()
    {
        // Invoke finds the method by string name, so renaming SendMopUpReq silently stops the
        // loop.
        Invoke("SendMopUpReq", 2f);
    }

    /// <summary>
    /// Reads the current BASEID template. For a type-2 stage it flips play, which is normally true
    /// here, so it becomes false, and opens the buff choice UI; with play false nothing is sent.
    /// Otherwise it marks a reply as pending and sends the request.
    /// </summary>
    private void SendMopUpReq()
    {
        uint nowId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLE_INTVAR_BLOODFIGHT_BASEID);
        BloodFightTemplate bloodFightTemp = ConfigInstance.Instance().GetBlootFightBaseById(nowId);
        if(2 == bloodFightTemp.type)
        {
            play = !play;
            if(null != BloodFightPanel.Instance)
            {
                BloodFightPanel.Instance.ShowChooseBuffUI();
            }
           
        }
        if (play)
        {
            waitReply = true;
            GSNetManager.Instance.SendCGBloodFightMopUpReq();
        }
    }

    /// <summary>
    /// Adds a row for the chosen buff, then flips play, which a type-2 stage had set to false, and
    /// schedules the next request. If several stats of the buff are positive, each overwrites the
    /// same label, so the last one enumerated is shown.
    /// </summary>
    public void AddBuffInfoToList(GCBloodFightChooseBuffAck data)
    {
        Dictionary<EFightBuffParams, string> paramDic = new Dictionary<EFightBuffParams, string>();
        paramDic[EFightBuffParams.FBP_OUTER_ATTACK] = LanguageManager.Instance.GetTextById("WarriorIntProps_OutterPower");
        paramDic[EFightBuffParams.FBP_INNER_ATTACK] = LanguageManager.Instance.GetTextById("WarriorIntProps_InnerPower");
        paramDic[EFightBuffParams.FBP_AGILE] = LanguageManager.Instance.GetTextById("WarriorIntProps_AgilityPower");
        paramDic[EFightBuffParams.FBP_VITAL] = LanguageManager.Instance.GetTextById("WarriorIntProps_StaminaPower");
        paramDic[EFightBuffParams.FBP_MAXHP] = LanguageManager.Instance.GetTextById("WarriorIntProps_Blood");
        GameObject oneInfo = NGUITools.AddChild(
                                             list.grid.gameObject,
                                             ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes));
        SpriteLink oneInfoSpriteLink = oneInfo.GetComponent<SpriteLink>();
        oneInfoSpriteLink.GetTransform("buff").gameObject.SetActive(true);

        FightBuffBase bloodFightBuffBase = ConfigInstance.Instance().GetFightBuffById(data.chosen_buff);

        foreach(EFightBuffParams keyInDic in bloodFightBuffBase.allFightBuffVals.Keys)
        {
            if(0 < bloodFightBuffBase.allFightBuffVals[keyInDic])
            {
                // The raw value is a fraction of PERCENT_BASE: a value of half of PERCENT_BASE
                // displays "50%".
                oneInfoSpriteLink.GetTransform("buff").FindChild("value").GetComponent<UILabel>().text = "" + paramDic[keyInDic] +
                                            "+" + ((float)bloodFightBuffBase.allFightBuffVals[keyInDic] / Consts.PERCENT_BASE) * 100f + "%";
            }
        }

        oneInfoSpriteLink.GetTransform("buff").FindChild("cost").GetComponent<UILabel>().text = "" + data.consume_stars;
        oneInfoSpriteLink.GetTransform("buff").FindChild("last").GetComponent<UILabel>().text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR);

        SetPosAndAddBoxCollider(oneInfo.transform);
        play = !play;
        if (play)
        {
            Sleep();
        }
    }

    /// <summary>
    /// Adds the end row and redirects the start button to OnClickClose the same way the failure
    /// path does, but leaves isFail unset, so closing does not force a quit.
    /// </summary>
    public void MopUpOver()
    {
        GameObject oneInfo = NGUITools.AddChild(
                                           list.grid.gameObject,
                                           ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes));
        SpriteLink oneInfoSpriteLink = oneInfo.GetComponent<SpriteLink>();
        oneInfoSpriteLink.GetTransform("text").gameObject.SetActive(true);
        LanguageManager.Instance.SetSpriteTextWithStringId(
                                    oneInfoSpriteLink.GetSpriteText("text"),
                                    "static.bloodFight.saodangInfo.over");
        SetPosAndAddBoxCollider(oneInfo.transform);
        // No row will follow this one, so it gets its collider here instead of from a later
        // SetPosAndAddBoxCollider call.
        NGUITools.AddWidgetCollider(oneInfo);
        GameObject closeButton = spritelink.GetButton("start").gameObject;
        LanguageManager.Instance.SetSpriteTextWithStringId(
                                                            closeButton.gameObject.GetComponentInChildren<UILabel>(),
                                                            "saodang.close");
        UIButtonMessage closeMessage = closeButton.GetComponent<UIButtonMessage>() == null ?
                                        closeButton.AddComponent<UIButtonMessage>() :
                                        closeButton.GetComponent<UIButtonMessage>();
        closeMessage.functionName = "OnClickClose";
    }
}

/// <summary>
/// An adventure entry that becomes available after a server timestamp. Its constructor registers
/// the new object with AdventureDataManager, so creating one is enough to list it.
/// </summary>
public class ExpertAdviceData : IAdventureDataBase 
{
    private uint adviceType;

    private uint canGetTimeStamp;

    private uint idx;

    public ExpertAdviceData(uint teachType,uint stamp,uint idx)
    {
        adviceType = teachType;
        canGetTimeStamp = stamp;
        this.idx = idx;
        type = EAdventureType.Teach;
        // Types 1 to 3 each pick a sprite; any other type leaves spriteName as this constructor
        // found it.
        switch (teachType)
        {
            case 1:
                spriteName = "QiYu_001GRZD_01";
                break;
            case 2:
                spriteName = "QiYu_001GRZD_02";
                break;
            case 3:
                spriteName = "QiYu_001GRZD";
                break;
        }

        AdventureDataManager.Instance.AddNewAdventure(this);
    }

    public uint AdviceType
    {
        get
        {
            return adviceType;
        }
    }

    public uint CanGetTimeStamp
    {
        get
        {
            return canGetTimeStamp;
        }
    }

    public uint Idx
    {
        get
        {
            return idx;
        }
    }

    /// <summary>
    /// The comparison is strict: with a stamp of 1000, a time of 1000 is still closed and 1001 is
    /// open.
    /// </summary>
    public override bool IsOpen()
    {
        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
       return  nowTime > canGetTimeStamp;
    }

    

}
