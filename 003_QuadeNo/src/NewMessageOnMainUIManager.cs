using UnityEngine;

public class NewMessageOnMainUIManager : MonoBehaviour
{
    private static NewMessageOnMainUIManager instance;
    public static NewMessageOnMainUIManager Instance
    {
        get
        {
            return instance;
        }
    }
    public static NewMessageOnMainUIManager CreateInstance()
    {
        if (null == instance)
        {
            GameObject go = new GameObject("MessageManager");
            instance = go.AddComponent<NewMessageOnMainUIManager>();
        }
        return instance;
    }

    float checkCD;
    float keepTime;
    float deltaTime;// 计时
    float nowKeepTime;	// 已经存在的时间
    enum NMState
    {
        Checking,
        Showing,
        Fighting,
        InTown,
        InMessagePanel
    }
    NMState nowState = NMState.InTown;
    float checkFrequency;


    void Start()
    {
        checkCD = ConfigInstance.Instance().GetConstantFloatValue(302u);
        keepTime = ConfigInstance.Instance().GetConstantFloatValue(301u);
    }

    void OnDestroy()
    {
        instance = null;
    }

    void Update()
    {
        checkFrequency += RealTime.deltaTime;
        if(checkFrequency < 1.0f)
        {
            return;
        }
        float elapsed = checkFrequency;
        checkFrequency = 0f;
        switch (nowState)
        {
            case NMState.InTown:
                if (null != GameSceneController.Instance && GameSceneController.Instance.CheckIfOpenMainUI())
                {
                    nowState = NMState.Checking;
                }
                break;
            case NMState.Checking:
                if (null != MessagePanel.Instance)
                {
                    nowState = NMState.InMessagePanel;
                    return;
                }
                if (null != FightController.Instance && FightController.Instance.IsFighting)
                {	// 如果正在战斗中
                    nowState = NMState.Fighting;
                    return;
                }
                if (null != GameSceneController.Instance && !GameSceneController.Instance.CheckIfOpenMainUI())
                {
                    nowState = NMState.InTown;
                    return;
                }
                if (HelpManager.Instance().IsInHelp())
                {   // 如果在新手指引中
                    return;
                }
                deltaTime += elapsed;
                if (deltaTime > checkCD)
                {
                    deltaTime = 0.0f;
                    // 取出聊天频道中最新的消息
                    if (null != ChatDataManager.Instance && ChatDataManager.Instance.HasNotViewedMsg())
                    {	// 如果找到有示新消息
                        ShowNewMessage();
                        nowState = NMState.Showing;
                    }
                }
                break;
            case NMState.Fighting:
                if (null != FightController.Instance && !FightController.Instance.IsFighting)
                {
                    nowState = NMState.Checking;
                }
                break;
            case NMState.Showing:
                // 时间计算，是否要隐藏
                nowKeepTime += elapsed;
                if (nowKeepTime >= keepTime)
                {
                    nowKeepTime = 0.0f;
                    DestroyNewMessage();
                    nowState = NMState.Checking;
                }
                break;
            case NMState.InMessagePanel:
                if (null == MessagePanel.Instance)
                {
                    nowState = NMState.Checking;
                }
                break;
        }
    }

    GameObject nowMessageGO;
    protocol.EMessageType nowShowMessageType;
    int gotoPanelIdx;
    void ShowNewMessage()
    {
        if (null == nowMessageGO)
        {
            nowMessageGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_MESSAGE,
                Consts.GamePrefabPath + Consts.GM_NewMessageGO);
            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(nowMessageGO);
            msg.target = this.gameObject;
            msg.functionName = "OnClickMessageGO";
            msg = UIButtonMessage.AttachUIButtonMessageForGO(nowMessageGO.transform.FindChild("close").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickCloseMessageGO";
        }

        if (ChatDataManager.Instance.GetNotViewedMsgCount(protocol.EMessageType.PRIVATE) > 0)
        {   // 如果世界频道有消息
            nowShowMessageType = protocol.EMessageType.PRIVATE;
            gotoPanelIdx = 2;
        }
        else if (ChatDataManager.Instance.GetNotViewedMsgCount(protocol.EMessageType.Email_Recive) > 0)
        {   // 如果邮件中有消息
            nowShowMessageType = protocol.EMessageType.Email_Recive;
            gotoPanelIdx = 0;
        }
        else if (ChatDataManager.Instance.GetNotViewedMsgCount(protocol.EMessageType.Friend_Recive) > 0)
        {   // 如果好友有消息
            nowShowMessageType = protocol.EMessageType.Friend_Recive;
            gotoPanelIdx = 3;
        }
        else if (ChatDataManager.Instance.GetNotViewedMsgCount(protocol.EMessageType.Gang_Recive) > 0)
        {   // 如果公会有消息
            nowShowMessageType = protocol.EMessageType.Gang_Recive;
            gotoPanelIdx = 1;
        }
        LanguageManager.Instance.SetSpriteTextWithStringId(nowMessageGO.GetComponentInChildren<UILabel>(), "static.newmessage", 
            new object[] { LanguageManager.Instance.GetTextById(nowShowMessageType.ToString()) });

        Rect rect = ISceneController.Instance.GetScreenSizeOfCamera(0);
        TweenPosition tp = nowMessageGO.GetComponent<TweenPosition>();
        if (null == tp)
        {
            tp = nowMessageGO.AddComponent<TweenPosition>();
            tp.from = new Vector3(0f, rect.height/2f + 60f, 0f);
            tp.to = new Vector3(0f, rect.height /2f - 30f, 0f);
            tp.duration = 0.5f;
            tp.method = UITweener.Method.EaseIn;
        }
        else
        {
            Vector3 tmp = tp.from;
            tp.from = tp.to;
            tp.to = tmp;
            tp.ResetToBeginning();
            tp.enabled = true;
        }
    }

    void OnClickMessageGO()
    {
        DestroyNewMessage();
        GameSceneController.Instance.DestroyAllGO(0, 6);
        GameSceneController.Instance.DestroyAllGO(0, 10);
        GameSceneController.Instance.DestroyAllGO(0, 12);
        GameSceneController.Instance.DestroyAllGO(0, 8);

        GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_CHAT, Consts.GamePrefabPath + Consts.GM_021XiaoXi);
        ITogglePanelBase itp = go.GetComponent<ITogglePanelBase>();
        itp.StartPanelIndex = gotoPanelIdx;
        nowState = NMState.InMessagePanel;
    }

    void OnClickCloseMessageGO()
    {
        nowKeepTime = 0.0f;
        DestroyNewMessage();
        nowState = NMState.Checking;
    }

    void DestroyNewMessage()
    {
        if (null == nowMessageGO)
        {
            return;
        }
        Rect rect = ISceneController.Instance.GetScreenSizeOfCamera(0);
        TweenPosition tp = nowMessageGO.GetComponent<TweenPosition>();
        if (null == tp)
        {
            tp.to = new Vector3(0f, rect.height / 2f + 60f, 0f);
            tp.from = new Vector3(0f, rect.height / 2f - 30f, 0f);
            tp.duration = 0.5f;
            tp.method = UITweener.Method.EaseIn;
        }
        else
        {
            Vector3 tmp = tp.from;
            tp.from = tp.to;
            tp.to = tmp;
            tp.ResetToBeginning();
            tp.enabled = true;
        }
    }

}
