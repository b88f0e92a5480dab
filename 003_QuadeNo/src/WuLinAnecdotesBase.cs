//------------------------------
// WuLinAnecdotesBase.cs
//------------------------------
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using data;

/// <summary>
/// Shows a daily read-then-claim cycle. Refresh works out a state from the hero's PBConsecrate
/// record and server time. RefreshInfoWithState redraws the widgets only when that state changes.
/// OnStart, OnUpdate and SetDataAndRefresh all call Refresh, so the state is checked every update,
/// and a cooldown that ends switches the view with no event needed.
/// </summary>
public class WuLinAnecdotesBase : IAdventureBase
{
    /// <summary>
    /// NoBrowse means the last consecration fell on another day. HasBrowseWithTime means the same
    /// day with the cooldown still running. HasBrowseWithRead means the cooldown is over and the
    /// text has not been read. HasBrowseWithReward means the cooldown is over and the text has been
    /// read, so the reward can be claimed.
    /// </summary>
    private enum WuLinAnecdotesState
    {
        None,
        NoBrowse,
        HasBrowseWithTime,
        HasBrowseWithReward,
        HasBrowseWithRead,
    }
    private SpriteLink spriteLink;
    private UILabel tips;
    private UILabel readDays;
    private UILabel rewardItem01;
    private UILabel rewardItem02;
    private UILabel btnName;
    private UILabel lastTime;
    private UILabel stateText;
    private UILabel sleepTime;
    private UIButton readBtn;
    private UIButton rewardBtn;
    private UISprite itemIcon01;
    private UISprite itemIcon02;
    private UISprite quality01;
    private UISprite quality02;
    private Transform rewardTrans;
    /// <summary>
    /// The state drawn last. It starts at the default None, so the first state Refresh computes
    /// always differs from it and causes a full redraw.
    /// </summary>
    private WuLinAnecdotesState state;
    /// <summary>
    /// Becomes true when the read dialog is closed and false when OnRecvOnlineReward runs. Within a
    /// day whose cooldown is over, this flag is what chooses between the Read state and the Reward
    /// state.
    /// </summary>
    private bool isRead = false;
    /// <summary>
    /// Holds the open read dialog. While it is non-null, OnClickOnlineGiftWithRead will not create
    /// a second one.
    /// </summary>
    private GameObject readObj;
    
    /// <summary>
    /// Looks up every widget by name through the SpriteLink. The read button starts disabled, and
    /// only the NoBrowse state enables it.
    /// </summary>
    private void Awake()
    {
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        tips = spriteLink.GetSpriteText("tips");
        readDays = spriteLink.GetSpriteText("readDays");
        rewardItem01 = spriteLink.GetSpriteText("item01");
        rewardItem02 = spriteLink.GetSpriteText("item02");
        btnName = spriteLink.GetSpriteText("btnName");
        lastTime = spriteLink.GetSpriteText("lastTime");
        sleepTime = spriteLink.GetSpriteText("sleepTime");
        stateText = spriteLink.GetSpriteText("state");
        itemIcon01 = spriteLink.GetPackedSprite("icon01");
        UIHelper.InitRewardParamSprite(itemIcon01, EParamAwardType.JINBI);
        itemIcon02 = spriteLink.GetPackedSprite("icon02");
        quality01 = spriteLink.GetPackedSprite("quality01");
        quality02 = spriteLink.GetPackedSprite("quality02");
        readBtn = spriteLink.GetButton("read");
        
        // Clicks are sent by method name to OnClickReadBtn on this GameObject.
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(readBtn.gameObject);
        btnMsg.functionName = "OnClickReadBtn";
        btnMsg.target = this.gameObject;
        readBtn.isEnabled = false;
        
        rewardBtn = spriteLink.GetButton("reward");
        rewardTrans = spriteLink.GetTransform("rewardTrans");
    }
    
    protected override void OnStart()
    {
        base.OnStart();
        Refresh();
    }
   
    /// <summary>
    /// Calls Refresh on every update, so the countdown text stays current.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate ();	
        Refresh();
    }
    
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
    }
    
    /// <summary>
    /// If there is no consecration data or no sign-in template, it returns early. The previous
    /// state and widgets are then left as they were.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();
        PBConsecrate con = HeroData.Instance.GetConsectateInfo();
        if(con == null)
            return;
        DateTime lastConsectateTime = LocalServerTimeManager.ConvertIntDateTime(con.last_consecrate_time);
        // The GetZeroStamp values of the last consecration time and of now are compared. Different
        // values take the NoBrowse branch.
        uint lastDayZeroStamp = LocalServerTimeManager.Instance.GetZeroStamp(con.last_consecrate_time);
        DateTime nowTime = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        uint nowDayZeroStamp = LocalServerTimeManager.Instance.GetZeroStamp(LocalServerTimeManager.Instance.GetNowTime());
        SignInRewardTemplate signTemplate = ConfigInstance.Instance().GetSignInRewardTemplateByIndex(con.sign_tmpl_index);
        if(signTemplate == null)
            return;
        WuLinAnecdotesState tempState = WuLinAnecdotesState.None;
        if(lastDayZeroStamp != nowDayZeroStamp)
        {// 不在同一天
            tempState = WuLinAnecdotesState.NoBrowse;
        }
        else
        {// 在同一天
            // The cooldown ends at last_sign_reward_time + m_CD, and the test is a strict
            // less-than. For example, with last = 1000, CD = 600 and now = 1600 the cooldown still
            // counts as running. At now = 1601 it is over.
            if(con.last_sign_reward_time + signTemplate.m_CD < LocalServerTimeManager.Instance.GetNowTime())
            {//已过cd
                if(isRead)
                {
                    tempState = WuLinAnecdotesState.HasBrowseWithReward;
                }
                else
                {
                    tempState = WuLinAnecdotesState.HasBrowseWithRead;
                }
            }
            else
            {//未到cd
                tempState = WuLinAnecdotesState.HasBrowseWithTime;
                // Without the countdown label it returns before RefreshInfoWithState, so the
                // stored state is not updated.
                if(lastTime == null)
                    return;
                lastTime.text = string.Empty;
                int time = 0;
                // Only a positive remainder is kept, so time stays 0 when the cooldown is at or
                // past its end. For example, last = 1000, CD = 600 and now = 1300 give 300,
                // formatted by Utility.IntToTime. At now = 1600 the label stays empty.
                if((int)(con.last_sign_reward_time + signTemplate.m_CD - LocalServerTimeManager.Instance.GetNowTime()) > 0)
                {
                    time = (int)(con.last_sign_reward_time + signTemplate.m_CD - LocalServerTimeManager.Instance.GetNowTime());
                }
                if(time > 0)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(lastTime, "static.wulinAnecdotes.lastTime", new object[1]{ Utility.IntToTime(time) });
                    lastTime.MakePixelPerfect();
                }
            }
        }
        // Called on every Refresh, but it changes widgets only when the state differs from the
        // last one drawn.
        RefreshInfoWithState(tempState, con);
    }

    /// <summary>
    /// Looks up both templates again, and logs an error and stops if either is missing. Calls with
    /// an unchanged state do nothing, which is why Refresh writes the countdown label itself.
    /// </summary>
    private void RefreshInfoWithState(WuLinAnecdotesState nowState, PBConsecrate con)
    {
        ConsecrateTemplate consectateTemplate = ConfigInstance.Instance().GetConsecrateTemplateByID(con.consecrate_tmpl_id);
        SignInRewardTemplate signTemplate = ConfigInstance.Instance().GetSignInRewardTemplateByIndex(con.sign_tmpl_index);
        
        if(consectateTemplate == null || signTemplate == null)
        {
            Debug.LogError("There is some error in consecrate or signinReward.");
            return;
        }
        UIButtonMessage msg = null;
        if(state != nowState)
        {
            state = nowState;
            switch(state)
            {
            case WuLinAnecdotesState.None:
                Debug.LogError("WuLinAnecdotesState is error.");
                break;
            // Hides the reward area and enables the read button. It then shows the day progress as
            // the consecration days against the template's required days.
            case WuLinAnecdotesState.NoBrowse:
                rewardTrans.gameObject.SetActive(false);
                readBtn.isEnabled = true;
                LanguageManager.Instance.SetSpriteTextWithStringId(tips, "static.wulinAnecdotes.tips", new object[1]{consectateTemplate.m_Days});
                LanguageManager.Instance.SetSpriteTextWithStringId(readDays, "static.wulinAnecdotes.info", new object[2]{con.consecrate_days, consectateTemplate.m_Days});
                break;
            // Clears the timer texts and shows the reward button, labelled for reading, which
            // opens the text dialog. The second reward slot shows a generic mysterious item at
            // quality 2 next to the coin amount.
            case WuLinAnecdotesState.HasBrowseWithRead:
                lastTime.text = string.Empty;
                sleepTime.text = string.Empty;
                rewardBtn.gameObject.SetActive(true);
                rewardTrans.gameObject.SetActive(true);
                readBtn.isEnabled = false;
                LanguageManager.Instance.SetSpriteTextWithStringId(stateText, "static.wulinAnecdotes.canReward");
                LanguageManager.Instance.SetSpriteTextWithStringId(tips, "static.wulinAnecdotes.tips", new object[1]{consectateTemplate.m_Days});
                LanguageManager.Instance.SetSpriteTextWithStringId(readDays, "static.wulinAnecdotes.info", new object[2]{con.consecrate_days, consectateTemplate.m_Days});
                LanguageManager.Instance.SetSpriteTextWithStringId(btnName, "static.wulinAnecdotes.read");
                // The same reward button object is re-targeted on each state change, so its click
                // switches between opening the text and claiming the reward.
                msg = UIButtonMessage.AttachUIButtonMessageForGO(rewardBtn.gameObject);
                msg.functionName = "OnClickOnlineGiftWithRead";
                msg.target = this.gameObject;
                
                rewardItem01.text = "+" + signTemplate.m_Coin;
                UIHelper.InitRewardParamSprite(itemIcon01, EParamAwardType.JINBI);
                LanguageManager.Instance.SetSpriteTextWithStringId(rewardItem02, "static.wulinAnecdotes.mysterious");
                UIHelper.InitSprite(itemIcon02, "Texture02/02Items", "052ShengMi");
                UIHelper.SetQualitySpriteByQuality(quality02, 2u);
                break;
            // Points the reward button at claiming and shows the actual item from con.sign_reward.
            // The tips and readDays labels are not set here, so they keep the text from the
            // previous state.
            case WuLinAnecdotesState.HasBrowseWithReward:
                sleepTime.text = string.Empty;
                rewardBtn.gameObject.SetActive(true);
                rewardTrans.gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(stateText, "static.wulinAnecdotes.canReward");
                LanguageManager.Instance.SetSpriteTextWithStringId(btnName, "static.wulinAnecdotes.reward");
                msg = UIButtonMessage.AttachUIButtonMessageForGO(rewardBtn.gameObject);
                msg.functionName = "OnClickOnlineGiftWithReward";
                msg.target = this.gameObject;
                
                SetMysteriousItemInfo(con.sign_reward);
                break;
            // Shows the countdown label and hides the reward button. The reward preview still
            // shows the coin amount and the generic mysterious item.
            case WuLinAnecdotesState.HasBrowseWithTime:
                lastTime.gameObject.SetActive(true);
                rewardBtn.gameObject.SetActive(false);
                LanguageManager.Instance.SetSpriteTextWithStringId(sleepTime, "static.wulinAnecdotes.noReward");
                LanguageManager.Instance.SetSpriteTextWithStringId(stateText, "static.wulinAnecdotes.canReward");
                LanguageManager.Instance.SetSpriteTextWithStringId(tips, "static.wulinAnecdotes.tips", new object[1]{consectateTemplate.m_Days});
                LanguageManager.Instance.SetSpriteTextWithStringId(readDays, "static.wulinAnecdotes.info", new object[2]{con.consecrate_days, consectateTemplate.m_Days});
                rewardItem01.text = "+" + signTemplate.m_Coin;
                LanguageManager.Instance.SetSpriteTextWithStringId(rewardItem02, "static.wulinAnecdotes.mysterious");
                UIHelper.InitSprite(itemIcon02, "Texture02/02Items", "052ShengMi");
                UIHelper.SetQualitySpriteByQuality(quality02, 2u);
                break;
            }
        }
    }

    /// <summary>
    /// Counts the reward contents by template id across all the reward lists. Each entry in equips,
    /// form_book, org_air, skill, warrior_cards and words counts 1, and each template award adds
    /// its num. For example, equips [A, A] and template_awards [{B, 3}] give A:2 and B:3. It then
    /// shows one item whose id has a non-zero count and resolves to an ItemBase. A null reward
    /// leaves the widgets unchanged.
    /// </summary>
    private void SetMysteriousItemInfo(PBLootReward reward)
    {
        if(reward != null)
        {
            Dictionary<uint, uint> itemContent = new Dictionary<uint, uint>();
            for(int i = 0; i < reward.equips.Count; ++i)
            {
                uint id = reward.equips[i].template_id;
                if(!itemContent.ContainsKey(id))
                {
                    itemContent[id] = 1;
                }
                else
                {
                    ++itemContent[id];
                }
            }
            
            for(int i = 0; i < reward.form_book.Count; ++i)
            {
                uint id = reward.form_book[i].template_id;
                if(!itemContent.ContainsKey(id))
                {
                    itemContent[id] = 1;
                }
                else
                {
                    ++itemContent[id];
                }
            }
            
            for(int i = 0; i < reward.org_air.Count; ++i)
            {
                uint id = reward.org_air[i].template_id;
                if(!itemContent.ContainsKey(id))
                {
                    itemContent[id] = 1;
                }
                else
                {
                    ++itemContent[id];
                }
            }
            
            for(int i = 0; i < reward.skill.Count; ++i)
            {
                uint id = reward.skill[i].template_id;
                if(!itemContent.ContainsKey(id))
                {
                    itemContent[id] = 1;
                }
                else
                {
                    ++itemContent[id];
                }
            }

            for(int i = 0; i < reward.warrior_cards.Count; ++i)
            {
                // Warrior cards are counted by the template id of their base_warrior.
                uint id = reward.warrior_cards[i].base_warrior.template_id;
                if(!itemContent.ContainsKey(id))
                {
                    itemContent[id] = 1;
                }
                else
                {
                    ++itemContent[id];
                }
            }
            
            for(int i = 0; i < reward.words.Count; ++i)
            {
                uint id = reward.words[i].template_id;
                if(!itemContent.ContainsKey(id))
                {
                    itemContent[id] = 1;
                }
                else
                {
                    ++itemContent[id];
                }
            }
            
            for(int i = 0; i < reward.template_awards.Count; ++i)
            {
                uint id = reward.template_awards[i].template_id;
                if(!itemContent.ContainsKey(id))
                {
                    // Template awards start at 0 and add their num, so an award with num 0 leaves
                    // a zero entry that the loop below skips.
                    itemContent[id] = 0;
                }
                itemContent[id] += reward.template_awards[i].num;
            }
            
            // Dictionary enumeration order is unspecified, so when several items qualify, which
            // one is shown does not follow id order.
            foreach(uint id in itemContent.Keys)
            {
                uint count = itemContent[id];
                if(count == 0)
                    continue;
                ItemBase item = ConfigInstance.Instance().GetItem(id);
                if(item != null)
                {
                    IconDynAtlasManager.Instance.SetSprite(itemIcon02, item.m_AtlasPath, item.m_SpriteName);
                    UIHelper.SetQualitySpriteByQuality(quality02, item.Quality);
                    LanguageManager.Instance.SetSpriteText(rewardItem02, Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
                    // itemIcon02 must already carry a UIButtonMessage. The id stored in data is
                    // read back in OnClickCheckReward.
                    UIButtonMessage msg = itemIcon02.GetComponent<UIButtonMessage>();
                    msg.target = this.gameObject;
                    msg.functionName = "OnClickCheckReward";
                    msg.data = id;
                    // Only the first item that resolves is displayed.
                    break;
                }
            }
        }
    }
    
    /// <summary>
    /// Sends the sign-in request in every path. When no sound effect is playing and the constant
    /// list has more than four entries, the first element of entry 4 is taken as a sound path. An
    /// empty path sends the request at once and returns, so it is sent only once. Otherwise the
    /// sound plays by chance, using the ratio constant.
    /// </summary>
    private void OnClickReadBtn(GameObject go)
    {
        if(!SoundManager.Instance().EffectIsPlaying())
        {
            ArrayList list = ConfigInstance.Instance().GetConstantArrayById(214u);
            if(list != null && list.Count > 4)
            {
                // Entry 4 must be an ArrayList with at least one element. If it is not, the as
                // cast gives null and list[0] throws.
                list = list[4] as ArrayList;
                string path = list[0].ToString();
                if(string.IsNullOrEmpty(path))
                {
                    GSNetManager.Instance.SendCGSignInReq();
                    return;
                }

                // The float constant is truncated toward zero when it is cast to uint.
                uint ratio = (uint)ConfigInstance.Instance().GetConstantFloatValue(212u);
                if(UIHelper.RandomChecker(ratio))
                {
                    SoundManager.Instance().PlaySound(path);
                }
                
            }
        }
        GSNetManager.Instance.SendCGSignInReq();
    }

    /// <summary>
    /// Does nothing if no anecdote template is available or a dialog is already open. Otherwise it
    /// builds the dialog from the template's text ids and routes both its close and exit buttons to
    /// OnClickCloseModalDialog.
    /// </summary>
    private void OnClickOnlineGiftWithRead(GameObject go)
    {
        WuLinAnecdotesTemplate template = ConfigInstance.Instance().GetOneAnecdoteTemplate();
        if(template == null)
            return;
        if(readObj == null)
        {
            readObj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_04WuLinYiShiLu_Res)) as GameObject;
            GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, readObj);
            SpriteLink link = readObj.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("title"), template.m_Title);
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("info"), template.m_Info);
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("type"), template.m_type);
            UIHelper.InitButton(link, this.gameObject, "close", LanguageManager.Instance.GetTextById("static.wulinAnecdotes.ok"), "OnClickCloseModalDialog", 10);
			UIHelper.InitButton(link, this.gameObject, "exit", string.Empty, "OnClickCloseModalDialog", 10);
		}
    }

    /// <summary>
    /// Marks the text as read, so the next Refresh, if the cooldown is still over, moves to
    /// HasBrowseWithReward. The clicked object must carry a UIButton whose data unboxes to int, or
    /// the cast throws.
    /// </summary>
    private void OnClickCloseModalDialog(GameObject go)
    {
        readObj = null;
        isRead = true;
        UIButton btn = go.GetComponent<UIButton>();
        int layer = (int)btn.data;
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    /// <summary>
    /// Only sends the claim request. isRead is reset later, when OnRecvOnlineReward is called.
    /// </summary>
    private void OnClickOnlineGiftWithReward(GameObject go)
    {
        GSNetManager.Instance.SendCGOnlineRewardReq();
    }

    /// <summary>
    /// Clearing the flag means that if the cooldown is still over on the same day, the next Refresh
    /// goes back to HasBrowseWithRead.
    /// </summary>
    public void OnRecvOnlineReward()
    {
        isRead = false;
    }
    
    private void OnClickCheckReward(GameObject go)
    {
        // Unboxes the id stored by SetMysteriousItemInfo; the data must hold a boxed uint.
        uint id = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(id);
    }
    
    #region IAnimatedInterface
    /// <summary>
    /// Hands obj to the base class, then recomputes the state and view.
    /// </summary>
    public override void SetDataAndRefresh(object obj)
    {
        base.SetDataAndRefresh(obj);
        Refresh();
    }
    #endregion
}
