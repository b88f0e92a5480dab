/*
 * Shows one expert-advice entry in an adventure list and lets the player claim its reward normally
 * or doubled. SetDataAndRefresh copies the entry's type, ready timestamp and id, then Refresh
 * fills in the exp text, portrait and double-reward cost, and shows either the claim buttons or a
 * countdown. OnUpdate ticks that countdown each frame and calls Refresh again once server time
 * reaches the ready timestamp. Both buttons send the same gift request with a different
 * choose_type. The doubled one first checks that the player holds enough of the consumption item,
 * and otherwise offers a jump to the store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using data;

public class ExpertAdvice : IAdventureBase
{
	private SpriteLink spriteLink;
	/// <summary>
	/// Entry id taken from the data and sent as the request id, so the gift request refers to this
	/// entry.
	/// </summary>
	private uint idx;
    private uint adviceType;
    /// <summary>
    /// Server time from which the reward can be claimed, compared against LocalServerTimeManager's
    /// current time in both OnUpdate and Refresh.
    /// </summary>
    private uint canGetStamp;
    private uint cd;
    /// <summary>
    /// Consumption config id picked in Refresh from the advice type; read again by the
    /// double-reward click and by the store jump in the dialog callback.
    /// </summary>
    private uint consumptionId;
    /// <summary>
    /// True once canGetStamp has been reached and the claim buttons are shown; while false,
    /// OnUpdate keeps redrawing the countdown label.
    /// </summary>
    private bool isCoolDown;
    private UILabel cdLabel;
    /// <summary>
    /// Maps each advice type to the item id whose warrior name and portrait are shown; filled in
    /// Awake and read in Refresh.
    /// </summary>
    Dictionary<EExpertAdviceType, uint> imageList = new Dictionary<EExpertAdviceType, uint>();
	
	public ExpertAdvice()
	{ 
	}
		
	void Awake()
	{
		spriteLink = gameObject.GetComponent<SpriteLink>();
        imageList[EExpertAdviceType.EEAT_ROSE] = 2026;
        imageList[EExpertAdviceType.EEAT_WANIDER] = 2020;
        imageList[EExpertAdviceType.EEAT_LITERARY_SON] = 2019;
	}

    protected override void OnStart()
    {
        base.OnStart();
        // Buttons are bound through UIButtonMessage by method name string, so renaming
        // OnClickNormalBtn or OnClickDoubleRewardBtn requires changing these strings too.
        cdLabel = spriteLink.GetSpriteText("cd");
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("normalBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickNormalBtn";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("doubleRewardBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickDoubleRewardBtn";
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();

        // Counts down only while not ready. For example, canGetStamp 1000 and now 940 shows
        // IntToTime(60); at now 1000 the flag flips and Refresh swaps the countdown for the
        // buttons, after which this block is skipped.
        if (!isCoolDown && cdLabel != null)
        {
            uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
            if (canGetStamp > nowTime)
            {
                cdLabel.text = Utility.IntToTime((int)(canGetStamp - LocalServerTimeManager.Instance.GetNowTime()));
            }
            else
            {
                isCoolDown = true;
                Refresh();
            }
        }
    }

    public override void Refresh()
    {
        base.Refresh();

        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("exp"), "exp", LuaCalcValue.GetAdviceExp(adviceType));

        // Each advice type that is displayed needs an entry in imageList, because the lookup uses
        // the dictionary indexer.
        SetImageWithWarriorId(spriteLink.GetPackedSprite("image"), imageList[(EExpertAdviceType)adviceType]);

        // Each known type reads its consumption id from a config constant; for any other type,
        // consumptionId keeps whatever value it held before.
        switch (adviceType)
        {
            case (uint)EExpertAdviceType.EEAT_ROSE:
                consumptionId = ConfigInstance.Instance().SCGetConstantValueById(20000);
                break;
            case (uint)EExpertAdviceType.EEAT_WANIDER:
                consumptionId = ConfigInstance.Instance().SCGetConstantValueById(20001);
                break;
            case (uint)EExpertAdviceType.EEAT_LITERARY_SON:
                consumptionId = ConfigInstance.Instance().SCGetConstantValueById(20002);
                break;
        }
        ConsumptionTemplate info = ConfigInstance.Instance().GetConsumption(consumptionId);
        if (info != null)
        {
            PBUIntPair item = info.GetFirstConsumptionItem();
            if (item != null)
            {
                // The button label shows the required amount (second) of the first consumption
                // item for the double reward.
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnlabel"), "static.advice.doublethanks", item.second);
            }
        }

        uint now = LocalServerTimeManager.Instance.GetNowTime();

        Transform btnTransform = spriteLink.GetTransform("btnTrans");
        Transform cdTransform = spriteLink.GetTransform("cdTrans");
        // isCoolDown is set from the timestamp here as well, so a new SetDataAndRefresh with a
        // future stamp restarts the countdown in OnUpdate.
        if (now >= canGetStamp)
        {
            isCoolDown = true;
            btnTransform.gameObject.SetActive(true);
            cdTransform.gameObject.SetActive(false);
        }
        else
        {
            isCoolDown = false;
            btnTransform.gameObject.SetActive(false);
            cdTransform.gameObject.SetActive(true);

            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("cdtext"), "static.advice.explain", LuaCalcValue.GetAdviceExp(adviceType));
        }
    }
    public override void SetDataAndRefresh(object obj)
    {
        base.SetDataAndRefresh(obj);

        // All three fields are copied before Refresh, because Refresh reads adviceType and
        // canGetStamp and the click handlers send idx.
        ExpertAdviceData data = (ExpertAdviceData)(obj as IAdventureDataBase);
        adviceType = data.AdviceType;
        canGetStamp = data.CanGetTimeStamp;
        idx = data.Idx;
        Refresh();
    }

    //更新情缘武将形象;
    private void SetImageWithWarriorId(UISprite sprite, uint warriorId)
    {
        // Looks up item, then warrior, then fight animation, returning early when any lookup is
        // missing. The name can therefore be set while the portrait stays unchanged.
        ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
        if (item == null)
            return;

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("warriorName"), item.m_ItemName);

        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        if (warrior == null)
            return;

        FightAnimaBase fightBase = ConfigInstance.Instance().GetFightAnimaById(warrior.fightAnimId);
        if (fightBase == null)
            return;

        if (sprite != null)
            WarriorDynAtlasManager.Instance.SetSprite(sprite, fightBase.m_ImageAtlasPath, fightBase.m_ImageSpriteName);
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
    }
	
	void OnClickNormalBtn()
    {
        // Choose_type 0 requests the normal reward. The voice line below plays only by chance, and
        // only when no effect sound is already playing.
        SendCGExpertAdviceGiftReq(0);

        if (SoundManager.Instance().EffectIsPlaying() == false)
        {
            // Constant array 214 must hold more than two entries. Its entry at index 2 is itself a
            // list of voice names, indexed by advice type.
            ArrayList list = ConfigInstance.Instance().GetConstantArrayById(214);
            if (list == null || list.Count <= 2)
            {
                return;
            }

            list = list[2] as ArrayList;
            if (list == null || list.Count == 0)
            {
                return;
            }

            string vioceName = string.Empty;
            // Out-of-range types fall back to the last name. For example, with three names and
            // adviceType 5, the name at index 2 is played.
            if (list.Count <= (int)adviceType)
            {
                vioceName = list[list.Count - 1].ToString();
            }
            else
            {
                vioceName = list[(int)adviceType].ToString();
            }

            // The float constant 212 is truncated to uint and passed to UIHelper.RandomChecker,
            // which decides whether this click plays the voice.
            uint rate = (uint)ConfigInstance.Instance().GetConstantFloatValue(212);
            if (UIHelper.RandomChecker(rate))
            {
                SoundManager.Instance().PlaySound(vioceName);
            }
        }
    }

    void OnClickDoubleRewardBtn()
    {
        // If the player holds fewer of the first consumption item than required, no request is
        // sent and a confirm dialog offers the store instead. If no consumption template is found,
        // the doubled request is sent without any check.
        ConsumptionTemplate info = ConfigInstance.Instance().GetConsumption(consumptionId);
        if (info != null)
        {
            PBUIntPair item = info.GetFirstConsumptionItem();
            if (HeroData.Instance.GetItem(item.first) < item.second)
            {
                GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, LanguageManager.Instance.GetTextById("adventure.buywine"),
                    LanguageManager.Instance.GetTextById("static.cancel"),
                    LanguageManager.Instance.GetTextById("static.sure"),
                    OnClickModalBtn,
                    string.Empty);
                return;
            }
        }

        // Choose_type 1 requests the doubled reward; the voice selection below repeats the normal
        // button's logic.
        SendCGExpertAdviceGiftReq(1);
        if (SoundManager.Instance().EffectIsPlaying() == false)
        {
            ArrayList list = ConfigInstance.Instance().GetConstantArrayById(214);
            if (list == null || list.Count <= 2)
            {
                return;
            }

            list = list[2] as ArrayList;
            if (list == null || list.Count == 0)
            {
                return;
            }

            string vioceName = string.Empty;
            if (list.Count <= adviceType)
            {
                vioceName = list[list.Count - 1].ToString();
            }
            else
            {
                vioceName = list[(int)adviceType].ToString();
            }

            uint rate = (uint)ConfigInstance.Instance().GetConstantFloatValue(212);
            if (UIHelper.RandomChecker(rate))
            {
                SoundManager.Instance().PlaySound(vioceName);
            }
        }
    }

    void OnClickModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
    {
        // Only the right (confirm) button opens the store prefab, on its first tab, with
        // NeedItemId set to the required item; every button press then closes the dialog.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_022ShangCheng);

            ITogglePanelBase panel = go.GetComponent<ITogglePanelBase>();
            panel.StartPanelIndex = 0;

            ConsumptionTemplate info = ConfigInstance.Instance().GetConsumption(consumptionId);
            if (info != null)
            {
                PBUIntPair item = info.GetFirstConsumptionItem();
                if (item != null)
                {
                    go.GetComponent<StorePanel>().NeedItemId = item.first;
                }
            }
        }

        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    private void SendCGExpertAdviceGiftReq(uint isDouble)
    {
        // choose_type carries 0 for normal and 1 for doubled; id is the idx received in
        // SetDataAndRefresh.
        protocol.CGExpertAdviceGiftReq req = new protocol.CGExpertAdviceGiftReq();
        req.choose_type = isDouble;
        req.id = idx;

        GSNetManager.Instance.SendData(
            "protocol.CGExpertAdviceGiftReq",
            req,
            false);
    }
}
