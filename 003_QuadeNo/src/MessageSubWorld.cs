/*
 * Backs the world-chat tab. Old world messages stay in the chat store and are read one at a time
 * by grid index, while the latest PRELOAD_NUM messages and newly received ones are held in memory.
 * GetContentCount does the preload and sets dbMsgCount, so it must run before GetMessageData.
 * Indices below dbMsgCount come from the store, and the rest map into memoryStoredList. FetchGO
 * takes a pooled row and fills it from the message itself, then InitGO overwrites name, level and
 * icon once sender info arrives, possibly through a callback. Sending masks filtered words and
 * passes a Hashtable to ChatDataManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using data;
using protocol;

public class MessageSubWorld : IPanelBase
{
    /// <summary>
    /// How many of the most recent world messages GetContentCount copies into memory on its first
    /// call.
    /// </summary>
    private const int PRELOAD_NUM = 30;
    
    private static MessageSubWorld instance = null;

    public static MessageSubWorld Instance
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;

    private ScrollList chatList;

    private UIInput inputField;

    /// <summary>
    /// Holds the preloaded messages followed by live ones from OnRecvMessage; element i is shown at
    /// grid index dbMsgCount + i.
    /// </summary>
    private List<MessageData> memoryStoredList = new List<MessageData>();

    /// <summary>
    /// Resolved messages keyed by grid index, so a row that is scrolled back into view skips the
    /// store query.
    /// </summary>
    private Dictionary<int, MessageData> tempMsgData = new Dictionary<int, MessageData>();

    /// <summary>
    /// Number of stored messages not copied into memory; they occupy grid indices 0 to dbMsgCount -
    /// 1.
    /// </summary>
    private int dbMsgCount = 0;

    private uint speakerItemId = 0;

    private uint chatConsumptionId = 0;

    private uint selfRoleId = 0;

    /// <summary>
    /// Makes the preload in GetContentCount run once per panel instance.
    /// </summary>
    private bool isDBMsgPreloaded = false;

    /// <summary>
    /// Name colours applied in SetInfoWithMessageData, chosen by comparing the sender's role id
    /// with the hero's.
    /// </summary>
    private Color OTHER_NAME = new Color(100f / 255f, 1f, 0f, 1f);
    private Color SELF_NAME = new Color(1f, 100f / 255f, 0f, 1f);

    /// <summary>
    /// Content colours applied in FetchGO.
    /// </summary>
    private Color OTHER_CONTENT = new Color(0, 0, 0, 1f);
    private Color SELF_CONTENT = new Color(0, 10f / 255f, 208f / 255f, 1f); 

    void Awake()
    {
        instance = this;
        this.chatConsumptionId = ConfigInstance.Instance().SCGetConstantValueById(1400u);
		var chatConsumptionItem = ConfigInstance.Instance().GetConsumption(this.chatConsumptionId);
		// A missing consumption or consumption item returns early. The role id, sprite link,
		// buttons and input field are then left unset.
		if(chatConsumptionItem == null)
		{
			return;
		}
		var speakerItem = chatConsumptionItem.GetFirstConsumptionItem();
		if(speakerItem == null)
		{
			return;
		}
        this.speakerItemId = speakerItem.first;

        // Cached for OnRecvMessage. FetchGO and SetInfoWithMessageData read the hero role id again
        // instead.
        this.selfRoleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId);

        spriteLink = gameObject.GetComponent<SpriteLink>();
        // Emotion button.
        UIButton button = spriteLink.GetButton("emotion");
        button.gameObject.SetActive(false);
        // Send button.
        button = spriteLink.GetButton("send");
        UIButtonMessage uIButtonMessage2 = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        uIButtonMessage2.functionName = "OnClickPublicSend";
        uIButtonMessage2.target = this.gameObject;
        // Inputfield.
        inputField = spriteLink.GetTextField("input");
        
        //limit input field characters
        var maxCharacters = (int)ConfigInstance.Instance().SCGetConstantValueById(10007u);
        // A non-positive configured limit falls back to the default, so a value of 0 gives
        // CHAT_LEN_DEFAULT.
        maxCharacters = maxCharacters <= 0 ? Consts.CHAT_LEN_DEFAULT :maxCharacters;
        this.inputField.characterLimit = maxCharacters;

        Refresh();
    }

    protected override void OnStart()
    {
        base.OnStart();

        // Relies on spriteLink, which Awake assigned.
        chatList = spriteLink.GetScroll("list");
        chatList.gridDyn.SetContentProvider(new WorldChatContentProvider(this));
        // Starts scrolled to the end so the newest messages are visible.
        chatList.panel.SetPositionToEnd();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

        instance = null;
    }

    public override void Refresh()
    {
        base.Refresh();
    }


    /// <summary>
    /// Refreshs the spec.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        // Clear not viewed message count.
        ChatDataManager.Instance.ResetNotViewedMsgCount(EMessageType.EMESSAGETYPE_WORLD);

        // Passes the refresh up to the parent message panel when one exists.
        if (MessagePanel.Instance != null)
        {
            MessagePanel.Instance.RefreshSpec();
        }
    }

    /// <summary>
    /// Raises the click public send event.
    /// </summary>
    void OnClickPublicSend()
    {
        string inputString = inputField.value;

        if (string.IsNullOrEmpty(inputString))
        {
            return;
        }

        // The configured level is read as a float and truncated, so 10.0 means the hero must be at
        // least level 10.
        uint needLevel = (uint)ConfigInstance.Instance().GetConstantFloatValue(101);
        if (needLevel > HeroData.Instance.HeroLevel)
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("worldchat.levellimit", needLevel), string.Empty);
            return;
        }

        // Filter
        List<string> sensitiveWordsList = ConfigInstance.Instance().GetAllFilter();
        // Each filter word found anywhere in the text is replaced with "**" whatever its length,
        // so "abcd" becomes "**".
        foreach (string sensitiveWord in sensitiveWordsList)
        {
            if (inputString.IndexOf(sensitiveWord) > -1)
            {
                inputString = inputString.Replace(sensitiveWord, "**");
            }
        }

		// Keys read by ChatDataManager.SendMsg; a world message uses target 0 and carries no
		// equipment, warrior or other attachment.
		Hashtable ht = new Hashtable();
		ht.Add("msg", inputString);
		ht.Add("msgtype", EMessageType.EMESSAGETYPE_WORLD);
		ht.Add("target", 0);
		ht.Add("equip", null);
		ht.Add("warrior", null);
		ht.Add("tem", null);

		ChatDataManager.Instance.SendMsg(ht);
		// Clears the input as soon as the message is handed off, without waiting for any reply.
		inputField.value = string.Empty;
    }

    void OnClickSpeaker(GameObject go)
    {
    }

    /// <summary>
    /// Names the special item in a confirm dialog whose right button leads to the store through
    /// OnClickGotoStore.
    /// </summary>
    void ShowLackOfSpeaker()
    {
        var itemId = ConfigInstance.Instance().GetSpecialItemID(102);
        var itemBase = ConfigInstance.Instance().GetItem(itemId);

        GameSceneController.Instance.ShowModalDialog(
            GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
            true,
            LanguageManager.Instance.GetTextByIdWithArgs("msg.world.lackOfSpeaker", itemBase.m_ItemName),
            LanguageManager.Instance.GetTextById("static.cancel"),
            LanguageManager.Instance.GetTextById("static.sure"),
            OnClickGotoStore);
    }

    void OnClickGotoStore(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        // Only the right button opens the store, on its first tab. Either button closes the
        // dialog.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            GameObject gameObject = GameSceneController.Instance.ShowGO(
                    GameSceneController.CAMERA_LAYER.GS_CMAP,
                    GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
                    Consts.GamePrefabPath + Consts.GM_022ShangCheng);

            ITogglePanelBase panelBase = gameObject.GetComponent<ITogglePanelBase>();
            panelBase.StartPanelIndex = 0;
        }

        GameSceneController.Instance.CloseModalDialog(anchorlayer);
    }

    public int GetContentCount()
    {
        if (!isDBMsgPreloaded)
        {
            memoryStoredList.Clear();

            // On this first call, dbMsgCount is set to the total count minus the preloaded ones.
            // For example, 100 stored messages with 30 loaded gives dbMsgCount 70 and a content
            // count of 100.
            var dbList = ChatDataManager.Instance.SelectMessageDesc(EMessageType.EMESSAGETYPE_WORLD, PRELOAD_NUM, 0U);

            dbMsgCount = ChatDataManager.Instance.GetMessageCount(EMessageType.EMESSAGETYPE_WORLD);
            dbMsgCount -= dbList.Count;

            int count = dbList.Count;
            // Copies dbList in reverse order, so its last element becomes memoryStoredList[0].
            for (int i = count - 1; i >= 0; i--)
            {
                memoryStoredList.Add(dbList[i]);
            }

            isDBMsgPreloaded = true;
        }

        return dbMsgCount + memoryStoredList.Count;
    }

    private MessageData GetMessageData(int index)
    {
        // Message data tempararilly cached in dictionary.
        if (tempMsgData.ContainsKey(index))
        {
            return tempMsgData[index];
        }

        MessageData md = null;

        // Reads a single message at offset index from the store. With dbMsgCount 70, index 75
        // instead maps to memoryStoredList[5].
        if (index < dbMsgCount)
        {
            List<MessageData> temp = ChatDataManager.Instance.SelectMessageRange(EMessageType.EMESSAGETYPE_WORLD, index, 1, 0U);
            if (temp.Count == 1)
            {
                md = temp[0];
            }
        }
        else if (index - dbMsgCount < memoryStoredList.Count)
        {
            md = memoryStoredList[index - dbMsgCount];
        }

        // A message that cannot be found is logged and returns null. It is not cached, so a later
        // call queries again.
        if (md == null)
        {
            Debug.LogError(string.Format(
                    "Message data not got, index: {0}, dbMsgCount: {1}",
                    index,
                    dbMsgCount));
        }
        else
        {
            tempMsgData[index] = md;
        }
        
        return md;
    }

    /// <summary>
    /// Fetchs from pool or create Game Object.
    /// Called only once if we fetch gameObject by index.(call InitGameObject right after this method)
    /// But will be called more than once if we fetch gameObject by instanceId.(call InitGameObject when index changed)
    /// </summary>
    /// <returns>The GO.</returns>
    /// <param name="index">Index.</param>
    public GameObject FetchGO(int index)
    {
        MessageData md = GetMessageData(index);

        GameObject go = null;
        // Own messages get content colour SELF_CONTENT and no info-button action.
        bool isOfSelf = md.msg.sender == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId);

        // Rows come from a pool, so every button-message field is set in both branches below.
        // Otherwise a reused row could keep a previous row's handler.
        go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_021XiaoXi_Chat_Res);
        go.name = "wc " + index;

        // Setup button command.
        SpriteLink link = go.GetComponent<SpriteLink>();
        UIButton button = link.GetButton("infoBtn");
        UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		if (!isOfSelf)
		{
	        uIButtonMessage.functionName = "OnClickInfoBtn";
	        uIButtonMessage.target = this.gameObject;
	        // The sender id travels with the button so OnClickInfoBtn knows whose details to open.
	        uIButtonMessage.data = md.msg.sender;
		}
		else
		{
			uIButtonMessage.functionName = string.Empty;
			uIButtonMessage.target = null;
			uIButtonMessage.data = null;
		}

        // Set content.
        UILabel label = link.GetSpriteText("content");
        if (isOfSelf)
        {
            label.color = SELF_CONTENT;
        }
        else
        {
            label.color = OTHER_CONTENT;
        }
        LanguageManager.Instance.SetSpriteText(
            label,
            ChatDataManager.ProccessMessageData(md.msg.message));

        // Set name.
        label = link.GetSpriteText("name");

        // The name shown here uses the message's own nick and vip level. SetInfoWithMessageData
        // replaces it once sender info is available.
        uint showVip = md.msg.vip;

        // For bug [19141], we should't display VIP in world chat.
        bool showVipOption = (int)ConfigInstance.Instance().GetConstantFloatValue(36u) == 0 ? false : true;

        string vipDivision = string.Empty;
        if (showVip > 0 && showVipOption)
        {
            vipDivision = " [ff0000](V" + md.msg.vip + ")[-]";
        }

        LanguageManager.Instance.SetSpriteText(
            label,
            Utility.GetStringFromUnicode(md.msg.nick) + vipDivision + " :");

        // Set time.
        label = link.GetSpriteText("time");
        LanguageManager.Instance.SetSpriteText(
            label,
            Utility.UTCToTimeString((int)md.msg.timestamp));

        return go;
    }

    /// <summary>
    /// Inits the GO.
    /// </summary>
    /// <param name="index">Index.</param>
    public void InitGO(int index)
    {
        MessageData md = GetMessageData(index);
        if (md == null)
        {
            return;
        }

        // With cached sender info the row is filled at once. Otherwise the index is stored on the
        // message so the callback can find its row.
        if (md.isGotPlayerInfo)
        {
            GameObject go = chatList.gridDyn.GetGOByIndex(index);
            SetInfoWithMessageData(go, md);
        }
        else
        {
            md.indexInList = index;
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(Convert.ToUInt32(md.msg.sender), OnPlayerBaseInfoGot, md);
        }
    }

    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, System.Object obj)
    {
        if (info == null)
        {
            return;
        }

        if (obj == null)
        {
            Debug.LogError("Obj is null.");
            return;
        }

        MessageData md = obj as MessageData;
        md.playerBaseInfo = info;
        md.isGotPlayerInfo = true;

        // If the row has been released, the lookup returns null and only the message keeps the
        // info; the next InitGO for that index uses it directly.
        GameObject go = chatList.gridDyn.GetGOByIndex(md.indexInList);
        if (go != null)
        {
            SetInfoWithMessageData(go, md);
        }
    }

    void SetInfoWithMessageData(GameObject go, MessageData md)
    {
        if (go == null || md == null)
        {
            return;
        }

        if (!md.isGotPlayerInfo)
        {
            return;
        }

        SpriteLink link = go.GetComponent<SpriteLink>();
        bool isOfSelf = false;

        // Whether the row is the hero's own is decided here by the sender info's role id, not by
        // the message sender.
        if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) == md.playerBaseInfo.baseInfo.role_id)
        {
            isOfSelf = true;
        }

        UILabel label = link.GetSpriteText("name");

        uint showVip = md.playerBaseInfo.baseInfo.vip_level;

        // For bug [19141], we should't display VIP in world chat.
        bool showVipOption = (int)ConfigInstance.Instance().GetConstantFloatValue(36u) == 0 ? false : true;

        string vipDivision = string.Empty;
        if (showVip > 0 && showVipOption)
        {
            vipDivision = " [ff0000](V" + md.playerBaseInfo.baseInfo.vip_level + ")[-]";
        }

        LanguageManager.Instance.SetSpriteText(
            label,
            Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick) + vipDivision+" :");

        if (isOfSelf)
        {
            label.color = SELF_NAME;
        }
        else
        {
            label.color = OTHER_NAME;
        }

        UILabel lb = link.GetSpriteText("lv");
        lb.text = string.Empty + md.playerBaseInfo.baseInfo.level;

        uint imageId = ConfigInstance.Instance().GetRoleImageId(
            md.playerBaseInfo.baseInfo.job,
            md.playerBaseInfo.baseInfo.gender,
            md.playerBaseInfo.baseInfo.level);
        RoleBase roleBase = ConfigInstance.Instance().GetRole(imageId);
        // Without a role config, the icon and custom picture are left as they were.
        if (roleBase == null)
        {
            return;
        }

        UISprite uiSprite = link.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(uiSprite, roleBase.iconAtlasPath, roleBase.iconSpriteName);

        string pictureUrl = md.playerBaseInfo.baseInfo.icon;
        if (!string.IsNullOrEmpty(pictureUrl))
        {
            // The role's default icon is set first. When the sender has a picture, OnImageLoaded
            // later swaps in its atlas and sprite.
            ImageManager.Instance.GetTexture(pictureUrl, OnImageLoaded, uiSprite);
        }
    }

    void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // obj is the UISprite handed to GetTexture in SetInfoWithMessageData.
        UISprite uiSprite = (UISprite)obj;
        uiSprite.atlas = atlas;
        uiSprite.spriteName = spriteName;
    }

    /// <summary>
    /// Releases the GO.
    /// </summary>
    /// <param name="go">Go.</param>
    public void ReleaseGO(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }

    void OnClickInfoBtn(GameObject go)
    {
        UIButtonMessage uIButtonMessage = go.GetComponent<UIButtonMessage>();
        // data holds the sender id set in FetchGO; rows for one's own messages have no data.
        uint id = (uint)uIButtonMessage.data;
        data.PBHero playerInfo = new data.PBHero();
        playerInfo.id = id;
        playerInfo.type = 1;
        // The request object is also passed as callback state so DetateHero can give it to the
        // detail view.
        LocalCacheInfoController.Instance.GetAllPlayerInfo(playerInfo, DetateHero, playerInfo);
    }


    void DetateHero(PlayerAllInfo info, System.Object obj)
    {
        if (info == null)
        {
            return;
        }
        
        // The detail view is instantiated fresh, not taken from the pool, and shown as a custom
        // modal dialog.
        GameObject go = UnityEngine.GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, go);
        CheckPlayerInfoController logic = go.GetComponent<CheckPlayerInfoController>();
        logic.SetInfo(info, (data.PBHero)obj);
    }

    public void OnRecvMessage(MessageData md, bool isLocal)
    {
        // Scroll position is read before the list grows, so the visible items are re-initialised
        // only when the user was already at the bottom.
        bool isAtBottom = chatList.gridDyn.IsAtMostBottom();
        bool isAtTop = chatList.gridDyn.IsAtMostTop();
        bool isOfSelf = md.msg.sender == selfRoleId;

        // Own messages are appended only when isLocal is true; a non-local copy of an own message
        // is not added.
        if (isLocal || !isOfSelf)
        {
            memoryStoredList.Add(md);
        }

        if (isAtBottom)
        {
            chatList.gridDyn.ReInitAllShowedItems(1);
        }
    }
}
