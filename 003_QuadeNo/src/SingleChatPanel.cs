/*
 * Runs a one-to-one chat panel with a single other player: text or voice input at the bottom and a
 * dynamically filled scroll list of the conversation above. OnStart gives the list's grid a
 * SingleChatContentProvider wrapping this panel. The public GetContentCount, FetchGO, InitGO and
 * ReleaseGO build rows from two sources: older messages read from the chat database on demand, and
 * a preloaded in-memory tail that OnRecvMessage extends. SetPlayerInfo must supply the partner
 * first, since RoleId and the partner's name, level and icon come from it. Voice messages are
 * recorded and played through native calls on iOS and Android, with files kept in a per-hero AV
 * folder, and isRecording and isPlaying block overlapping recordings and playbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using data;
using protocol;

/// <summary>
/// 聊天面板
/// </summary>
public class SingleChatPanel : IPanelBase
{
    /// <summary>
    /// 预加载的历史记录条数
    /// </summary>
    private const int PRELOAD_NUM = 30;
    
    /// <summary>
    /// 这个面板类的实例
    /// </summary>
    private static SingleChatPanel instance;

    /// <summary>
    /// 获取当前面板类的实例
    /// </summary>
    public static SingleChatPanel Instance
    {
        // Null until Awake runs and again after OnDestroyCallBack, so callers must check it.
        get
        {
            return instance;
        }
    }
    /// <summary>
    /// 图片管理器
    /// </summary>
    SpriteLink spriteLink;
    /// <summary>
    /// 显示信息的滚动条list
    /// </summary>
    ScrollList chatList;
    /// <summary>
    /// 信息输入框
    /// </summary>
    UIInput inputField;    
    /// <summary>
    /// 信息发送按钮
    /// </summary>
    UIButton sendBtn;
    /// <summary>
    /// 语音按钮
    /// </summary>
    UIButton voiceBtn;
    /// <summary>
    /// 切换发送类型按钮
    /// </summary>
    UIButton changeBtn;

    /// <summary>
    /// 对话类型为语音 文字类型
    /// </summary>
    UILabel voiceText;

    /// <summary>
    /// 语言类型的转换
    /// </summary>
    Transform textTran;
    /// <summary>
    /// 文字类型的转换
    /// </summary>
    Transform voiceTran;
    /// <summary>
    /// 用于聊天的role对象
    /// </summary>
    public uint RoleId
    {
        // Returns 0 while no partner has been set through SetPlayerInfo, so lookups and sends made
        // before then use role id 0.
        get
        {
            if (roleInfo == null)
            {
                return 0;
            }
            else
            {
                return roleInfo.baseInfo.role_id;
            }
        }
    }
    /// <summary>
    /// Name and content colours for the two sides; FetchGO applies the SELF_ pair to the hero's
    /// rows and the OTHER_ pair to the partner's. OTHER_NAME is (100/255, 1, 0), a green, and
    /// SELF_NAME is (1, 100/255, 0), an orange.
    /// </summary>
    private Color OTHER_NAME = new Color(100 / 255.0f, 1.0f, 0.0f, 1.0f);
    private Color SELF_NAME = new Color(1.0f, 100 / 255.0f, 0.0f, 1.0f);
    private Color OTHER_CONTENT = new Color(0.0f, 0.0f, 0.0f, 1.0f);
    private Color SELF_CONTENT = new Color(0.0f, 10 / 255.0f, 208 / 255.0f, 1.0f);

    /// <summary>
    /// Number of stored messages in this conversation that were not preloaded into
    /// memoryStoredList; list indices below it are read from the database one at a time.
    /// </summary>
    private int dbMsgCount = 0;
    /// <summary>
    /// 用于跟私聊玩家的基础信息
    /// </summary>
    PlayerBaseInfo roleInfo;
    /// <summary>
    /// 主角的Role id，用来统计自己说的话
    /// </summary>
    uint selfRoleId = 0;
    /// <summary>
    /// True while the text input is shown; OnClickChangeBtn flips it together with the widgets it
    /// controls.
    /// </summary>
    bool isTextInputType = true;
    /// <summary>
    /// Lets StartRecord and StopRecord ignore a second press or a stop with no recording running.
    /// </summary>
    bool isRecording = false;
    /// <summary>
    /// Set by the first GetContentCount, so the database preload happens only once per panel.
    /// </summary>
    bool isDBMsgPreloaded = false;
    /// <summary>
    /// Holds the preloaded messages in reverse of their query order, followed by messages appended
    /// by OnRecvMessage; together they fill the list indices from dbMsgCount upward.
    /// </summary>
    List<MessageData> memoryStoredList = new List<MessageData>();
    string selfRoleName = string.Empty;
    // 缓存这几次滑动访问的消息，避免滑动过程中进行过多的数据库访问
    Dictionary<int, MessageData> tempMsgData = new Dictionary<int, MessageData>();

    /// <summary>
    /// Set by PlayOneRecord and cleared when WaitAndDealRecorder finishes, so only one voice
    /// message plays at a time.
    /// </summary>
    bool isPlaying = false;
    /// <summary>
    /// 初始化操作
    /// </summary>
    void Awake()
    {
        // Set before any other setup, so Instance already works for other panels once this one
        // wakes.
        instance = this;

        spriteLink = gameObject.GetComponent<SpriteLink>();

        sendBtn = spriteLink.GetButton("sendBtn");
        // UIButtonMessage sends the click to the named method on this GameObject. The send button
        // starts disabled until OnInputValueChange sees text.
        UIButtonMessage msgSend = sendBtn.gameObject.AddComponent<UIButtonMessage>();
        msgSend.functionName = "OnClickPrivateSend";
        msgSend.target = gameObject;
        sendBtn.isEnabled = false;

        voiceBtn = spriteLink.GetButton("voiceBtn");
        UIEventListener voiceListener = UIEventListener.Get(voiceBtn.gameObject);
        voiceListener.onPress = OnPressVoiceBtn;
        // Text input is the starting mode, so the voice button stays hidden until OnClickChangeBtn
        // switches modes.
        voiceBtn.gameObject.SetActive(false);



        changeBtn = spriteLink.GetButton("changeBtn");
        UIButtonMessage changeMsg = UIButtonMessage.AttachUIButtonMessageForGO(changeBtn.gameObject);
        changeMsg.functionName = "OnClickChangeBtn";
        changeMsg.target = gameObject;



        textTran = spriteLink.GetTransform("text");
        textTran.gameObject.SetActive(false);

        voiceTran = spriteLink.GetTransform("voice");
        voiceTran.gameObject.SetActive(true);
        voiceText = spriteLink.GetSpriteText("voiceText");
        LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.voiceBtn");

        UIButton closeBtn = spriteLink.GetButton("closeBtn");
        UIButtonMessage closeMsg = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        closeMsg.functionName = "OnClickClose";
        closeMsg.target = gameObject;


        UIButton emotionBtn = spriteLink.GetButton("emotion");
        emotionBtn.gameObject.SetActive(false);
        // The back button goes to the same OnClickClose handler as the close button.
        UIButton backBtn = spriteLink.GetButton("backBtn");
        UIButtonMessage backMsg = UIButtonMessage.AttachUIButtonMessageForGO(backBtn.gameObject);
        backMsg.functionName = "OnClickClose";
        backMsg.target = gameObject;

        inputField = spriteLink.GetTextField("input");
        // The character limit comes from the constant with id 10007. A value of zero or less falls
        // back to Consts.CHAT_LEN_DEFAULT.
        int maxEnterChinese = (int)ConfigInstance.Instance().SCGetConstantValueById(10007);
        maxEnterChinese = maxEnterChinese <= 0 ? Consts.CHAT_LEN_DEFAULT : maxEnterChinese;
        inputField.characterLimit = maxEnterChinese;
        // EventDelegate.Set replaces any earlier onChange handlers with OnInputValueChange.
        EventDelegate.Set(inputField.onChange, OnInputValueChange);
    }

    protected override void OnStart()
    {
        base.OnStart();
        // Opening the conversation clears its unviewed count, and the message panels refresh if
        // they are open.
        ChatDataManager.Instance.ResetNotViewedPrivateChat(RoleId);
        if (MessagePanel.Instance != null)
        {
            MessagePanel.Instance.RefreshSpec();
        }
        if (MessageSubPrivate.Instance != null)
        {
            MessageSubPrivate.Instance.RefreshSpec();
        }
        // The list is looked up here rather than in Awake, and OnRecvMessage uses chatList, so it
        // relies on OnStart having run.
        chatList = spriteLink.GetScroll("list");
        // The provider wraps this panel, so the grid's row requests come back to the content
        // methods below. The view then starts scrolled to its end.
        chatList.gridDyn.SetContentProvider(new SingleChatContentProvider(this));
        // 从底部开始
        chatList.panel.SetPositionToEnd();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clearing the static reference lets other code see through Instance that the panel is
        // gone.
        instance = null;
    }

    /// <summary>
    /// 响应输入框键入事件,当消息不为空时启用当前发送按钮
    /// </summary>
    /// <param name="obj"></param>
    void OnInputValueChange(object obj)
    {

        // The onChange argument is cast to string, and the send button is enabled exactly when
        // that text is non-empty.
        string msg = (string)obj;
        if (null != sendBtn)
        {
            if (string.IsNullOrEmpty(msg))
            {
                sendBtn.isEnabled = false;
            }
            else
            {
                sendBtn.isEnabled = true;
            }
        }
    }


    /// <summary>
    /// 关闭当前面板
    /// </summary>
    /// <param name="go"></param>
    void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0,10);
    }

    /// <summary>
    /// 私聊信息发送
    /// </summary>
    /// <param name="go"></param>
    void OnClickPrivateSend(GameObject go)
    {
        string uiText = inputField.value;

        // Empty input sends nothing; the send button is also disabled in that state.
        if (string.IsNullOrEmpty(uiText))
        {
            return;
        }

        List<string> filterList = ConfigInstance.Instance().GetAllFilter();
        // Each configured filter word is replaced everywhere with "**", in list order. For "abcb"
        // with filter "b" the result is "a**c**", and later filters see the earlier replacements.
        foreach (string filter in filterList)
        {
            if (uiText.IndexOf(filter) > -1)
            {
                uiText = uiText.Replace(filter, "**");
            }
        }

        // Sends a private message to RoleId with no attachments. No row is added here; rows are
        // added only through OnRecvMessage.
        ChatDataManager.Instance.SendMsg(EMessageType.PRIVATE, RoleId, uiText, null, null, null, string.Empty);

        // The input is cleared only after the send call returns.
        inputField.value = string.Empty;

        
    }

    /// <summary>
    /// 设置私聊对象的玩家信息
    /// </summary>
    /// <param name="info"></param>
    public void SetPlayerInfo(PlayerBaseInfo info)
    {
        // A null partner is ignored, and any earlier one is kept.
        if (info == null)
        {
            return;
        }
        roleInfo = info;

        // Before Awake has run, spriteLink is null and the title is skipped, but the partner is
        // still stored for RoleId.
        if (spriteLink != null)
        {
            UILabel title = spriteLink.GetSpriteText("title");
            object[] param1 = new object[] { Utility.GetStringFromUnicode(info.baseInfo.nick) };
            LanguageManager.Instance.SetSpriteTextWithStringId(title, "chat.pri.talkWithTitle", param1);
        }
    }

    # region 语言操作

    void OnClickChangeBtn(GameObject go)
    {

        // Switching to voice shows the voice button and hides the input. Switching back reverses
        // all four widgets.
        if (isTextInputType)
        {
            isTextInputType = false;
            textTran.gameObject.SetActive(true);
            voiceTran.gameObject.SetActive(false);
            voiceBtn.gameObject.SetActive(true);
            inputField.gameObject.SetActive(false);
        }
        else
        {
            isTextInputType = true;
            textTran.gameObject.SetActive(false);
            voiceTran.gameObject.SetActive(true);
            voiceBtn.gameObject.SetActive(false);
            inputField.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 当对语音按钮进行处理时，处理语音开始于结束
    /// </summary>
    /// <param name="go"></param>
    /// <param name="isPressed"></param>
    protected void OnPressVoiceBtn(GameObject go, bool isPressed)
    {
        if (isPressed)
        {
            StartRecord();
        }
        else
        {
            // On release, the recording keeps running for another 0.5 s before WaitAndStopRecord
            // calls StopRecord. A new press within that time does nothing, because isRecording is
            // still true.
            StartCoroutine(WaitAndStopRecord(0.5f));
        }
    }

    /// <summary>
    /// 等待一段时间，然后停止录制
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitAndStopRecord(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        StopRecord();
    }

    /// <summary>
    /// 开始录制
    /// </summary>
    void StartRecord()
    {
        // Ignored while a recording is already in progress.
        if (!isRecording)
        {
            isRecording = true;

            LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.loosen");
            GameSceneController.Instance.ShowAnim(Consts.GamePrefabPath + Consts.GM_054Record_Ani);
            // Recordings go in a per-hero folder (data path, then the hero's role id, then "/AV"),
            // created on first use. FetchGO and the playback code build the same path.
            string pathAV = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
            if (!Directory.Exists(pathAV))
            {
                Directory.CreateDirectory(pathAV);
            }
            string newFileName = Consts.AU_TemporaryFile;
            string newFilePath = pathAV + "/" + newFileName;
            // Native recording runs only on iOS and Android; on other platforms only the label and
            // the animation change.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                NativeInterface.AVAudioRecorderIphone_Wrapper(pathAV, newFileName);
            }
        }
    }

    /// <summary>
    /// 停止录制
    /// </summary>
    void StopRecord()
    {
        // Has no effect unless StartRecord set isRecording.
        if (isRecording)
        {
            isRecording = false;

            LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.voiceBtn");
            // Closes the recording animation that StartRecord opened.
            GameSceneController.Instance.CloseModalDialog(
                GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);

            // Stops, then sends, both keyed by the partner's RoleId cast to int.
            NativeInterface.AVAudioRecorderStop_Wrapper((int)RoleId);
            NativeInterface.AVAudioRecorderSend_Wrapper((int)RoleId, 3);
        }
    }
    
    
    #endregion

    #region 内容提供

    /// <summary>
    /// 获取消息内容数量
    /// </summary>
    /// <returns></returns>
    public int GetContentCount()
    {
        // The first call preloads PRELOAD_NUM messages and counts the rest; later calls only add
        // the two parts. With 100 stored messages, 30 are preloaded, dbMsgCount becomes 70 and the
        // count is 100. With 12 stored, dbMsgCount is 0 and the count is 12.
        if (!isDBMsgPreloaded)
        {
            memoryStoredList.Clear();
            List<MessageData> ret = ChatDataManager.Instance.SelectMessageDesc(
                EMessageType.PRIVATE, PRELOAD_NUM, RoleId);
            dbMsgCount = ChatDataManager.Instance.GetMessageCount(EMessageType.PRIVATE, RoleId);
            // 放到内存Cache队列里的数量消除
            dbMsgCount -= ret.Count;
            int count = ret.Count;
            // Adds the rows in reverse of the order SelectMessageDesc returned them;
            // GetMessageData indexes memoryStoredList in this stored order.
            for (int i = count - 1; i >= 0; i--)
            {
                memoryStoredList.Add(ret[i]);
            }
            isDBMsgPreloaded = true;
        }
        return dbMsgCount + memoryStoredList.Count;
    }

    /// <summary>
    /// 获取消息数据，index是取回消息列表的倒序下标，0代表最后一个消息
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    MessageData GetMessageData(int index)
    {
        // Rows already looked up are served from tempMsgData, keyed by list index, so scrolling
        // back and forth does not repeat database reads.
        if (tempMsgData.ContainsKey(index))
        {
            return tempMsgData[index];
        }

        MessageData md = null;
        // Indices below dbMsgCount are read from the database one row at that offset; the rest map
        // onto memoryStoredList. With dbMsgCount 70, index 75 returns memoryStoredList[5].
        if (index < dbMsgCount)
        {
            List<MessageData> ret = ChatDataManager.Instance.SelectMessageRange(
                EMessageType.PRIVATE, index, 1, RoleId);
            if (ret.Count == 1)
            {
                md = ret[0];
            }
        }
        else if (index - dbMsgCount < memoryStoredList.Count)
        {
            md = memoryStoredList[index - dbMsgCount];
        }

        // An index beyond both parts gives null, which is logged, not cached, and returned to the
        // caller.
        if (md == null)
        {
            Debug.LogError((string.Format("Message data not got, index: {0}, dbMsgCount: {1}",
                index, dbMsgCount)));
        }
        else
        {
            tempMsgData[index] = md;
        }

        return md;
    }

    public GameObject FetchGO(int index)
    {
        MessageData msgData = GetMessageData(index);

        // A row counts as the hero's own when its sender equals the hero's role id. That choice
        // decides the colours, name, level, VIP tag and icon source.
        bool isSelf = msgData.msg.sender == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId);

        // Rows come from the pool and go back through ReleaseGO. Each one is renamed with its
        // index.
        GameObject chatItem = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao_Res);
        chatItem.name = "spc " + index;
        SpriteLink chatLink = chatItem.GetComponent<SpriteLink>();
        
        // The voice button is hidden first because a pooled item may still show it from an earlier
        // voice row.
        chatLink.GetButton("voice").gameObject.SetActive(false);
        // 信息时间
        LanguageManager.Instance.SetSpriteText(chatLink.GetSpriteText("timestamp"),
            Utility.UTCToTimeString((int)msgData.msg.timestamp, "HH:mm:ss"));

        UILabel nameLabel = chatLink.GetSpriteText("name");
        RoleBase role = null;
        string icon = string.Empty;
        uint visiualVipLevel = 0;
        // VIP tags appear only when the CHAT_VIP_SHOW constant is non-zero.
        bool isVipVisiableInChat = (int)ConfigInstance.Instance().GetConstantFloatValue((uint)Client_ConstantsConfig.ContantsName.CHAT_VIP_SHOW) == 0 ? false : true;
        string vipText = string.Empty;
        
        if (isSelf)
        {
            nameLabel.color = SELF_NAME;
            chatLink.GetSpriteText("lv").text = string.Empty + HeroData.Instance.HeroLevel;
            visiualVipLevel = ConfigInstance.Instance().GetMyVIPLV();
            if (visiualVipLevel > 0 && isVipVisiableInChat)
            {
                // NGUI colour markup: a VIP level of 3 gives " [ff0000](V3)[-]", shown in red
                // after the name.
                vipText = " [ff0000](V" + visiualVipLevel + ")[-]";
            }
            LanguageManager.Instance.SetSpriteText(nameLabel,
                Utility.GetStringFromUnicode(HeroData.Instance.HeroName) + vipText + " :");

            // The hero's portrait config is chosen from the hero warrior's profession and sex and
            // the hero's level.
            role = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.PROFESSION),
                                                                   HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.EWIP_Sex),
                                                                   HeroData.Instance.HeroLevel));

            icon = HeroData.Instance.HeroIcon;
        }
        else
        {
            nameLabel.color = OTHER_NAME;
            // The partner's details come from roleInfo, so SetPlayerInfo must have supplied it.
            // The VIP level comes from the message itself.
            chatLink.GetSpriteText("lv").text = string.Empty + roleInfo.baseInfo.level;
            visiualVipLevel = msgData.msg.vip;
            if (visiualVipLevel > 0 && isVipVisiableInChat)
            {
                vipText = " [ff0000](V" + visiualVipLevel + ")[-]";
            }
            LanguageManager.Instance.SetSpriteText(nameLabel,
                Utility.GetStringFromUnicode(roleInfo.baseInfo.nick) + vipText + " :");
        
            role = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(roleInfo.baseInfo.job,
                                                                                                roleInfo.baseInfo.gender,
                                                                                                roleInfo.baseInfo.level));
            icon = roleInfo.baseInfo.icon;
        }

        UISprite iconBG = chatLink.GetPackedSprite("icon");
        // Without a role config the icon sprite is left untouched. Otherwise the config sprite is
        // set first and then replaced by the custom icon when OnImageLoaded runs.
        if (role != null)
        {
            IconDynAtlasManager.Instance.SetSprite(iconBG, role.iconAtlasPath, role.iconSpriteName);
            if (!string.IsNullOrEmpty(icon))
            {
                ImageManager.Instance.GetTexture(icon, OnImageLoaded, iconBG);
            }
        }

        nameLabel = chatLink.GetSpriteText("content");
        if (isSelf)
        {
            nameLabel.color = SELF_CONTENT;
        }
        else
        {
            nameLabel.color = OTHER_CONTENT;
        }

        // Messages without add_info are plain text. Any add_info is treated as JSON for a voice
        // message.
        if (string.IsNullOrEmpty(msgData.msg.message.add_info))
        {
            LanguageManager.Instance.SetSpriteText(nameLabel,
                ChatDataManager.ProccessMessageData(msgData.msg.message));

        }
        else
        {
            chatLink.GetButton("voice").gameObject.SetActive(true);

            nameLabel.text = string.Empty;
            // A null decode logs a warning and returns null instead of a row.
            IDictionary decodedJSON = (IDictionary)MiniJSON.jsonDecode(msgData.msg.message.add_info);
            if (decodedJSON == null)
            {
                Debug.LogWarning("Authen failed. Json data returns null. Maybe format error.");
                return null;
            }

            string voiceText = decodedJSON["voiceText"].ToString();
            string voiceFile = decodedJSON["voiceFile"].ToString();
            // voiceTime and voiceType must be present and numeric, because uint.Parse throws
            // otherwise. fightType is optional and defaults to 0.
            uint voiceTime = uint.Parse(decodedJSON["voiceTime"].ToString());
            uint voiceType = uint.Parse(decodedJSON["voiceType"].ToString());
            uint fightType = 0;
            if (decodedJSON.Contains("fightType"))
            {
                fightType = uint.Parse(decodedJSON["fightType"].ToString());
            }
            string pathAV = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
            if (!Directory.Exists(pathAV))
            {
                Directory.CreateDirectory(pathAV);
            }
            // Only a bare file name is joined to the AV folder. Names that fail IsPlainFileName
            // are neither downloaded nor played.
            if (IsPlainFileName(voiceFile))
            {
                string takeFile = pathAV + "/" + voiceFile;
                if (!File.Exists(takeFile))
                {
                    // Requests a download only when the file is not already on disk.
                    NdInterface.Instance().DownloadAmrFileFromWeb(voiceFile, voiceType);
                }
            }

            // With no transcript the voice button moves to x -260; otherwise it moves to x 200
            // beside the text.
            if (string.IsNullOrEmpty(voiceText))
            {
                Debug.Log("the chatItem is " + chatItem);
                chatLink.GetButton("voice").transform.localPosition = new Vector3(-260.0f, -50.0f, 0.0f);
            }
            else
            {
                // For the hero's own messages tagged with a fight type, a fixed localized string
                // id for that fight type is shown instead of voiceText. Unknown types use the
                // generic pvp string.
                if (fightType != 0 && isSelf)
                {
                    string textToShow = string.Empty;
                    switch ((FightType)(int)fightType)
                    {
                        case data.FightType.JoustFight:
                            textToShow = "static.voice.joust.isSelf";
                            break;
                        case data.FightType.Rob:
                            textToShow = "static.voice.rob.isSelf";
                            break;
                        case data.FightType.Revenge:
                            textToShow = "static.voice.revenge.isSelf";
                            break;
                        case data.FightType.WrestSlot:
                            textToShow = "static.voice.wrestSlot.isSelf";
                            break;
                        case data.FightType.CounterAttack:
                            textToShow = "static.voice.counterAttack.isSelf";
                            break;
                        case data.FightType.SwordArena:
                            textToShow = "static.voice.swordArena.isSelf";
                            break;
                        default:
                            textToShow = "static.voice.pvp.isSelf";
                            break;
                    }
                    LanguageManager.Instance.SetSpriteTextWithStringId(nameLabel, textToShow);
                }
                else
                {
                    // Otherwise voiceText itself is used as the string id.
                    LanguageManager.Instance.SetSpriteTextWithStringId(nameLabel, voiceText);
                }

                chatLink.GetButton("voice").transform.localPosition = new Vector3(200.0f, -50.0f, 0.0f);
            }
            // The unread tip shows only on the partner's voice messages whose isRead is false.
            if (msgData.isRead || isSelf)
            {
                chatLink.GetTransform("tip").gameObject.SetActive(false);
            }
            else
            {
                chatLink.GetTransform("tip").gameObject.SetActive(true);
            }
            // Duration label: a voiceTime of 5 shows as 5".
            chatLink.GetSpriteText("time").text = string.Empty + voiceTime + "\"";
            chatLink.GetTransform("anim").GetComponent<UISpriteAnimation>().enabled = false;
            UIButton animBtn = chatLink.GetButton("voice");
            UIButtonMessage voiceMsg = UIButtonMessage.AttachUIButtonMessageForGO(animBtn.gameObject);
            voiceMsg.functionName = "PlayOneRecord";
            voiceMsg.target = gameObject;

            // PlayOneRecord unpacks these four values by position, so their order and types must
            // match.
            voiceMsg.data = new object[] { voiceFile, voiceTime, chatLink, msgData };

        }

        return chatItem;
    }
    /// <summary>
    /// Accepts only a single file name: non-empty, not "." or "..", no slash or backslash, no
    /// invalid file-name characters, and unchanged by Path.GetFileName. "a.amr" passes; "../a.amr"
    /// and "x/a.amr" fail.
    /// </summary>
    private static bool IsPlainFileName(string name)
    {
        return !string.IsNullOrEmpty(name)
            && name != "." && name != ".."
            && name.IndexOfAny(new char[] { '/', '\\' }) < 0
            && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
            && name == Path.GetFileName(name);
    }

    void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // The third argument is the sprite that FetchGO passed to ImageManager.GetTexture; null is
        // ignored.
        if (obj == null)
        {
            return;
        }
        UISprite sprite = (UISprite)obj;
        sprite.atlas = atlas; 
        sprite.spriteName = spriteName;
    }

    /// <summary>
    /// 播放一次私聊录音信息
    /// </summary>
    /// <param name="go"></param>
    void PlayOneRecord(GameObject go)
    {
        object[] param = go.GetComponent<UIButtonMessage>().data as object[];
        string voiceFile = param[0].ToString();

        // The unboxing cast needs param[1] to hold a uint, which FetchGO stores.
        uint voiceTime = (uint)param[1];

        SpriteLink oneLink = param[2] as SpriteLink;
        MessageData md = param[3] as MessageData;

        // Sets isRead in memory even when the name check or isPlaying stops the playback below.
        md.isRead = true;
        if (!IsPlainFileName(voiceFile))
        {
            return;
        }
        // A second tap during playback is ignored.
        if (isPlaying)
        {
            return;
        }
        isPlaying = true;
        oneLink.GetTransform("anim").GetComponent<UISpriteAnimation>().enabled = true;
        string pathAV = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
        string takeFilePath = pathAV + "/" + voiceFile;
        // Playback is native only on Android and iOS, but the read-status update, the animation
        // and the wait run on every platform.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            NativeInterface.AVAudioRecorderPlay_Wrapper(takeFilePath);
        }
        ChatDataManager.Instance.UpdatePrivateVoiceReadStatu(md.id);

        // The wait lasts voiceTime seconds, the length shown on the row.
        StartCoroutine(WaitAndDealRecorder(voiceTime, oneLink));
    }

    /// <summary>
    /// 等待播放结束，然后重置播放状态并清理临时文件
    /// </summary>
    /// <param name="waitTime"></param>
    /// <param name="oneLink"></param>
    /// <returns></returns>
    IEnumerator WaitAndDealRecorder(uint waitTime, SpriteLink oneLink)
    {
        float duration = (float)waitTime;
        yield return new WaitForSeconds(duration);
        isPlaying = false;
        Debug.Log("play is over....");
        // The animation is stopped on its last frame, and the unread tip is hidden.
        oneLink.GetTransform("anim").GetComponent<UISpriteAnimation>().Reset(oneLink.GetTransform("anim").GetComponent<UISpriteAnimation>().frames - 1);
        oneLink.GetTransform("anim").GetComponent<UISpriteAnimation>().enabled = false;
        oneLink.GetTransform("tip").gameObject.SetActive(false);

        // Afterwards every .wav file in the hero's AV folder is deleted; files with other
        // extensions stay.
        string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
        DirectoryInfo di = new DirectoryInfo(amrFilePath);
        FileInfo[] fi = di.GetFiles();
        if (fi.Length != 0)
        {
            foreach (FileInfo file in fi)
            {

                if (file.Extension == ".wav")
                {
                    file.Delete();
                }
            }
        }
    }

    /// <summary>
    /// Rows need no extra setup here; FetchGO does all of it.
    /// </summary>
    public void InitGO(int index)
    {
    }

    public void ReleaseGO(GameObject go)
    {
        // Returns rows fetched in FetchGO to the pool.
        PoolManager.Instance().ReleaseObj(go);
    }

    public void OnRecvMessage(MessageData md, bool isLocal)
    {
        // Scroll position is read before the message is added, so the list redraws only when the
        // reader was already at the bottom.
        bool isStayBottom = chatList.gridDyn.IsAtMostBottom();
        bool isStayTop = chatList.gridDyn.IsAtMostTop();
        bool isSelf = md.msg.sender == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId);

        // Messages from the partner are always kept. A copy of the hero's own message is kept only
        // when isLocal is true.
        if (isLocal || !isSelf)
        {
            memoryStoredList.Add(md);
        }

        if (isStayBottom)
        {
            // Redraws the shown rows so the new message appears. A reader scrolled up keeps the
            // current view.
            chatList.gridDyn.ReInitAllShowedItems();
        }
    }

    #endregion
}
