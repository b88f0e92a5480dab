//------------------------------
// AssistantPanel.cs
//------------------------------
using UnityEngine;
using System.Collections.Generic;
using data;
public class AssistantPanel : ITogglePanelBase
{
    public enum EAssistantSubPanelType
    {
        Panel_DailyTarget	= 0,
        Panel_GameGift		= 1,
        Panel_SignIn		= 2, // 签到
        Panel_Illustrated,
    }
    /// <summary>
    /// Maps a sub-panel type to its slot in numTrans. Only the three types set in Awake get an
    /// entry; SetNum returns early for any type not in the map.
    /// </summary>
    private Dictionary<EAssistantSubPanelType, int> subPanelType2Index = new Dictionary<EAssistantSubPanelType, int>();
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before Awake and after
    /// the panel is destroyed.
    /// </summary>
    private static AssistantPanel instance;
    public static AssistantPanel Instance
    {
        get { return instance; }
    }
    private SpriteLink spriteLink;
    private Transform[] numTrans;
    
    /// <summary>
    /// Awake runs before OnStart and needs a SpriteLink on the same GameObject, because
    /// spriteLink.GetButton is called without a null check. It also sets the static instance and
    /// fills the type-to-badge index map.
    /// </summary>
    private void Awake()
    {
        instance = this;
        subPanelType2Index[EAssistantSubPanelType.Panel_DailyTarget] = 0;
        subPanelType2Index[EAssistantSubPanelType.Panel_GameGift] = 1;
        subPanelType2Index[EAssistantSubPanelType.Panel_SignIn] = 2;
        
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        // UIButtonMessage finds its handler by the name in functionName, so the string
        // "OnClickClose" must stay equal to the method name below or clicks will do nothing.
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickClose";
        numTrans = spriteLink.GetTransformArr("num");
    }
    

    /// <summary>
    /// The order of the Add calls sets the toggle order: daily target, gift, sign-in. This matches
    /// the index values 0, 1 and 2 in subPanelType2Index. The toggles must be in the list before
    /// OnUIToggleSet is called.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        if(spriteLink == null)
            return;
        UIToggleControlGO dailyTarget = new UIToggleControlGO();
        dailyTarget.toggle = spriteLink.GetCheckBox("dailyTarget");
        dailyTarget.prefabPath = Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_02MeiRi;
        allToggleControlls.Add(dailyTarget);
        
        UIToggleControlGO gift = new UIToggleControlGO();
        gift.toggle = spriteLink.GetCheckBox("gift");
        gift.prefabPath = Consts.GamePrefabPath + Consts.GM_022ShangCheng_03LiBao;
        allToggleControlls.Add(gift);
        
        UIToggleControlGO signin = new UIToggleControlGO();
        signin.toggle = spriteLink.GetCheckBox("signin");
        signin.prefabPath = Consts.GamePrefabPath + Consts.GM_063KaiFuLibao;
        allToggleControlls.Add(signin);
        
        OnUIToggleSet();
        RefreshSpec();
    }
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }
    
    /// <summary>
    /// Shows or hides the badge for a sub-panel. It returns without change if the type is not
    /// mapped, if its index is past the end of numTrans, or if the slot is null. For example, index
    /// 2 with a numTrans of length 2 fails the check 2 &gt; 1.
    /// </summary>
    private void SetNum(EAssistantSubPanelType subPanelType)
    {
        if(!subPanelType2Index.ContainsKey(subPanelType))
            return;
        if(subPanelType2Index[subPanelType] > numTrans.Length - 1)
            return;
        Transform num = numTrans[subPanelType2Index[subPanelType]];
        if(num == null)
            return;
        if(subPanelType == EAssistantSubPanelType.Panel_DailyTarget)
        {
            // The badge shows the count of daily targets not yet rewarded. For example, n = 3
            // shows the text "3", and n = 0 hides the badge.
            int n = HeroData.Instance.GetNotRewardedDailyTarget();
            if(n <= 0)
            {
                num.gameObject.SetActive(false);
            }
            else
            {
                num.gameObject.SetActive(true);
                UILabel label = num.FindChild("Num").GetComponent<UILabel>();
                // Adding the int to an empty string turns it into its decimal text.
                label.text = string.Empty + n;
            }
            
        }
        else if(subPanelType == EAssistantSubPanelType.Panel_Illustrated)
        {
            num.gameObject.SetActive(false);
        }
    }
    
    public override void RefreshSpec()
    {
        base.RefreshSpec();
    }
    
    private void OnClickClose(GameObject obj)
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }
}
