/*
 * Drives a scrolling list of system messages. The list widget asks for a row count, fetches a
 * pooled row object for each visible index and fills its common fields, then calls back so
 * type-specific fields can be filled. Rows come from two places: a preloaded batch from the chat
 * data store, held in memory oldest-first, and older entries read one at a time from the store and
 * cached by index. Newly received messages are appended to the end. Some subtypes need the
 * sender's profile, which is requested asynchronously and applied when it arrives, while row
 * buttons route clicks back here to send network requests or start a counter-attack fight.
 */
using UnityEngine;
using data;
using System;
using System.Collections.Generic;
using protocol;

/// <summary>
/// Panel stored in a static field by Awake and cleared by OnDestroyCallBack; OnStart wires its
/// scroll list to a content provider built around this instance.
/// </summary>
public class MessageSubSystem : IPanelBase
{
    public MessageSubSystem()
    { 
    }

    /// <summary>
    /// 数据库中先预取这么多消息到内存，剩下的每次大于一定序号时再取
    /// </summary>
    private const int PRELOAD_NUM = 30;

    #region Singleton
    private static MessageSubSystem instance;

    /// <summary>
    /// Returns whatever Awake last stored: null before Awake has run and again after
    /// OnDestroyCallBack.
    /// </summary>
    public static MessageSubSystem Instance
    {
        get
        {
            
            return instance;
        }
    }

    #endregion

    #region Memeber

    /// <summary>
    /// 取对象等操作是需要SpriteLink的
    /// </summary>
    private SpriteLink spriteLink;

    private ScrollList msgList;
    #endregion

    #region Unity

    private void Awake()
    {
        // Set first so the instance is reachable as soon as Awake runs, before OnStart has set
        // msgList.
        instance = this;

        // Subtypes mapped to true have their sender's profile fetched in InitGO before
        // type-specific fields are set; unlisted subtypes fall back to defaultNeedFetch, which is
        // false, so they are filled at once.
        needFetchPlayerInfo[(int)MessageData.SubType.MST_NOTICE] = false;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_GUILD] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_FRIEND] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_ROB] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_MSG] = false;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_JOUST_ATTACK_WIN] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_JOUST_ATTACK_LOSE] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_JOUST_ROB_DEF_LOSE] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_WIN] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_LOSE] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_SLOT_WIN] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_SLOT_LOSE] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_SWORD_WIN] = true;
        needFetchPlayerInfo[(int)MessageData.SubType.MST_SWORD_LOSE] = true;
        defaultNeedFetch = false;

        // Several subtypes share one label: both joust attack outcomes and the rob-defence loss
        // use one text id, both counter-attack outcomes another. Any subtype not listed shows
        // defaultTypeName.
        msgTypeName[(int)MessageData.SubType.MST_NOTICE] = LanguageManager.Instance.GetTextById("msg.sys.notice");
        msgTypeName[(int)MessageData.SubType.MST_GUILD] = LanguageManager.Instance.GetTextById("msg.sys.guild");
        msgTypeName[(int)MessageData.SubType.MST_FRIEND] = LanguageManager.Instance.GetTextById("msg.sys.friend");
        msgTypeName[(int)MessageData.SubType.MST_ROB] = LanguageManager.Instance.GetTextById("msg.sys.rob");
        msgTypeName[(int)MessageData.SubType.MST_MSG] = LanguageManager.Instance.GetTextById("msg.sys.msg");
        msgTypeName[(int)MessageData.SubType.MST_JOUST_ATTACK_WIN] = LanguageManager.Instance.GetTextById("msg.sys.joust");
        msgTypeName[(int)MessageData.SubType.MST_JOUST_ATTACK_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.joust");
        msgTypeName[(int)MessageData.SubType.MST_JOUST_ROB_DEF_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.joust");
        msgTypeName[(int)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_WIN] = LanguageManager.Instance.GetTextById("msg.sys.counterAttack");
        msgTypeName[(int)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.counterAttack");
        msgTypeName[(int)MessageData.SubType.MST_SLOT_WIN] = LanguageManager.Instance.GetTextById("msg.sys.slot");
        msgTypeName[(int)MessageData.SubType.MST_SLOT_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.slot");
        msgTypeName[(int)MessageData.SubType.MST_SWORD_WIN] = LanguageManager.Instance.GetTextById("msg.sys.sword");
        msgTypeName[(int)MessageData.SubType.MST_SWORD_LOSE] = LanguageManager.Instance.GetTextById("msg.sys.sword");
        defaultTypeName = LanguageManager.Instance.GetTextById("msg.sys.msg");

        // Background sprite per subtype, read by FetchGO; an unmatched subtype uses
        // defaultTypeSpriteName.
        msgTypeSpriteName[(int)MessageData.SubType.MST_NOTICE] = "014HuaWen23_02";
        msgTypeSpriteName[(int)MessageData.SubType.MST_GUILD] = "014HuaWen23_01";
        msgTypeSpriteName[(int)MessageData.SubType.MST_FRIEND] = "014HuaWen23_03";
        msgTypeSpriteName[(int)MessageData.SubType.MST_ROB] = "014HuaWen23_06";
        msgTypeSpriteName[(int)MessageData.SubType.MST_MSG] = "014HuaWen23_02";
        msgTypeSpriteName[(int)MessageData.SubType.MST_JOUST_ATTACK_WIN] = "014HuaWen23_01";
        msgTypeSpriteName[(int)MessageData.SubType.MST_JOUST_ATTACK_LOSE] = "014HuaWen23_01";
        msgTypeSpriteName[(int)MessageData.SubType.MST_JOUST_ROB_DEF_LOSE] = "014HuaWen23_01";
        msgTypeSpriteName[(int)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_WIN] = "014HuaWen23_01";
        msgTypeSpriteName[(int)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_LOSE] = "014HuaWen23_01";
        msgTypeSpriteName[(int)MessageData.SubType.MST_SLOT_WIN] = "014HuaWen23_04";
        msgTypeSpriteName[(int)MessageData.SubType.MST_SLOT_LOSE] = "014HuaWen23_04";
        msgTypeSpriteName[(int)MessageData.SubType.MST_SWORD_WIN] = "014HuaWen23_05";
        msgTypeSpriteName[(int)MessageData.SubType.MST_SWORD_LOSE] = "014HuaWen23_05";
        defaultTypeSpriteName = "014HuaWen23_02";

        // OnStart reads the scroll list through this SpriteLink, so Awake must run before OnStart.
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        base.OnStart();

        // msgList stays null until this runs; RefreshSpec checks for that before rebuilding rows.
        msgList = spriteLink.GetScroll("list");

        // Hands this panel to a content provider for the grid, then moves the view to the end of
        // the list, where GetContentCount places the preloaded messages in ascending order.
        msgList.gridDyn.SetContentProvider(new SystemMessageContentProvider(this));
        msgList.panel.SetPositionToEnd();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clears the static reference so Instance stops returning a destroyed panel.
        instance = null;
    }
    #endregion

    #region IPanelBase

    public override void RefreshSpec()
    {
        base.RefreshSpec();

        // Resets the unread count for the system-message channel and refreshes the parent panel
        // only if it exists; then every shown row is re-initialised.
        ChatDataManager.Instance.ResetNotViewedMsgCount((EMessageType)MessagePanel.MSGSYS_INDEX);
        if (MessagePanel.Instance != null)
        {
            MessagePanel.Instance.RefreshSpec();
        }

        // A refresh that arrives before OnStart skips the row rebuild.
        if (msgList != null)
        {
            msgList.gridDyn.ReInitAllShowedItems(0);
        }
    }

    #endregion

    #region Content Provider

    /// <summary>
    /// 消息系统该类型总条数
    /// </summary>
    private int dbMsgCount;

    /// <summary>
    /// Holds the preload batch reversed into ascending order, followed by every message passed to
    /// OnRecvMessage. Entry i in this list is content index dbMsgCount + i.
    /// </summary>
    private List<MessageData> memoryStoredList = new List<MessageData>();

    /// <summary>
    /// 在对应的消息类型中根据是否需要拿到头像信息的标志
    /// </summary>
    private Dictionary<uint, bool> needFetchPlayerInfo = new Dictionary<uint, bool>();

    /// <summary>
    /// 如果没有指定，根据这个标志判断
    /// </summary>
    private bool defaultNeedFetch;

    /// <summary>
    /// 消息子类型1 => 字符串
    /// </summary>
    private Dictionary<uint, string> msgTypeName = new Dictionary<uint, string>();

    /// <summary>
    /// 没有匹配的类型时使用该名字
    /// </summary>
    private string defaultTypeName = string.Empty;

    /// <summary>
    /// 消息子类型2 => 图标名
    /// </summary>
    private Dictionary<uint, string> msgTypeSpriteName = new Dictionary<uint, string>();

    /// <summary>
    /// 没有匹配的类型时使用该名字
    /// </summary>
    private string defaultTypeSpriteName = string.Empty;

    /// <summary>
    /// 胜利图标
    /// </summary>
    private string winIcon = "044Sheng";

    /// <summary>
    /// 失败图标
    /// </summary>
    private string loseIcon = "044Bai";

    /// <summary>
    /// Set by the first GetContentCount and never reset in this class, so later counts do not query
    /// the store again.
    /// </summary>
    private bool isDBMsgPreloaded;

    /// <summary>
    /// Total rows is the number of messages left only in the store plus the number in memory.
    /// Example: the store holds 100 and the preload returns 30, so dbMsgCount becomes 70 and the
    /// count is 100; after two received messages it is 102. If the store holds 10, all 10 are
    /// preloaded, dbMsgCount is 0, and every index is served from memory.
    /// </summary>
    public int GetContentCount()
    {
        if (!isDBMsgPreloaded)
        {
            memoryStoredList.Clear();
            // Reads up to PRELOAD_NUM messages in descending order.
            List<MessageData> preloadDBList = ChatDataManager.Instance.SelectMessageDesc((EMessageType)MessagePanel.MSGSYS_INDEX, PRELOAD_NUM, 0);
            dbMsgCount = ChatDataManager.Instance.GetMessageCount((EMessageType)MessagePanel.MSGSYS_INDEX, 0);
            // Removes the preloaded messages from the store count so they are not counted twice;
            // what remains is the number served by per-index store reads.
            dbMsgCount -= preloadDBList.Count;
            int preCount = preloadDBList.Count;
            // Walking backwards turns the descending batch into ascending order, so messages later
            // appended by OnRecvMessage continue the same order at the end.
            for (int i = preCount - 1; i >= 0; i--)
            {
                memoryStoredList.Add(preloadDBList[i]);
            }

            isDBMsgPreloaded = true;
        }

        return dbMsgCount + memoryStoredList.Count;
    }

    /// <summary>
    /// 由于列表中得到的消息顺序是数据库中取到的顺序+收到时的顺序，最开始存入内存的PRELOAD_NUM个要反序
    /// </summary>
    private Dictionary<int, MessageData> tempMsgData = new Dictionary<int, MessageData>();
    /// <summary>
    /// Resolves a content index in this order: the cache; an index below dbMsgCount through a
    /// single-row range read from the store; otherwise memoryStoredList offset by dbMsgCount.
    /// Example with dbMsgCount 70: index 5 is read from the store and index 72 is
    /// memoryStoredList[2]. An index beyond both, or a failed read, logs an error and returns null,
    /// which FetchGO and InitGO treat as nothing to show.
    /// </summary>
    private MessageData GetMessageData(int index)
    {
        // Nothing in this class clears the cache, so an index keeps returning the same MessageData
        // object, and the profile and reacted flags set on it persist across scrolling.
        if (tempMsgData.ContainsKey(index))
        {
            return tempMsgData[index];
        }

        MessageData retData = null;

        if (index < dbMsgCount)
        {
            // Asks for one message starting at offset index; any result other than exactly one
            // message leaves retData null.
            List<MessageData> outDBList = ChatDataManager.Instance.SelectMessageRange((EMessageType)MessagePanel.MSGSYS_INDEX, index, 1, 0);
            if (outDBList.Count == 1)
                retData = outDBList[0];
        }
        else if (index - dbMsgCount < memoryStoredList.Count)
        {
            retData = memoryStoredList[index - dbMsgCount];
        }

        if (retData == null)
        {
            Debug.LogError(string.Format("Message data not got, index: {0}, dbMsgCount: {1}", index, dbMsgCount));
        }
        else
        {
            // Only successful lookups are cached, so a failed index is tried again on the next
            // request.
            tempMsgData[index] = retData;
        }

        return retData;
    }
    /// <summary>
    /// First phase of a row. It takes an object from the pool and resets each optional widget to
    /// empty or hidden: name, level and price labels, both buttons, and the result and price icons.
    /// A pooled row may still show another message's fields, so this reset must come first. It then
    /// sets the type label, background, content width and text, and timestamp; the type-specific
    /// fields are left to InitGO.
    /// </summary>
    public GameObject FetchGO(int index)
    {
        MessageData curMsgData = GetMessageData(index);
        if (curMsgData == null)
        {
            return null;
        }

        // 创建
        GameObject retObj = null;
        retObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_021XiaoXi_Message_Res);
        // The object is renamed after its content index, for example "sc 12".
        retObj.name = "sc " + index;

        /// 根据公共部分设置基础显示

        string showText = ChatDataManager.ProccessMessageData(curMsgData.msg.message);
        string textCntCopy = showText;
        uint msgSubType = curMsgData.msg.sub_type;

        // 类型标示信息，匹配字典，或使用默认字符串
        string msgTypeNameString = defaultTypeName;
        // A subtype missing from the dictionary keeps defaultTypeName.
        if (msgTypeName.ContainsKey(curMsgData.msg.sub_type))
        {
            msgTypeNameString = msgTypeName[curMsgData.msg.sub_type];
        }

        SpriteLink spriteLink = retObj.GetComponent<SpriteLink>();
        UILabel sp = spriteLink.GetSpriteText("msgType");
        LanguageManager.Instance.SetSpriteText(sp, msgTypeNameString);

        // 一些置空
        sp = spriteLink.GetSpriteText("roleName");
        sp.text = string.Empty;

        sp = spriteLink.GetSpriteText("roleLevel");
        sp.text = string.Empty;

        sp = spriteLink.GetSpriteText("rolePrice");
        sp.text = string.Empty;

        sp = spriteLink.GetSpriteText("price");
        sp.gameObject.SetActive(false);

        UIButton b = spriteLink.GetButton("btn1");
        b.gameObject.SetActive(false);

        b = spriteLink.GetButton("btn2");
        b.gameObject.SetActive(false);

        UISprite sprt = spriteLink.GetPackedSprite("fightResult");
        sprt.gameObject.SetActive(false);

        sprt = spriteLink.GetPackedSprite("priceIcon");
        sprt.gameObject.SetActive(false);

        // 背景，匹配字典，或使用默认字符串
        string typeSpriteName = defaultTypeSpriteName;
        // A subtype missing from the dictionary keeps defaultTypeSpriteName.
        if (msgTypeSpriteName.ContainsKey(curMsgData.msg.sub_type))
        {
            typeSpriteName = msgTypeSpriteName[curMsgData.msg.sub_type];
        }

        sprt = spriteLink.GetPackedSprite("typeBG");
        sprt.spriteName = typeSpriteName;

        /// 根据类型设置不同字段

        // 战报和前端自己的消息宽度大
        sp = spriteLink.GetSpriteText("content");
        // Notice and client-side message rows get a content width of 820; every other subtype gets
        // 470.
        if (msgSubType == (uint)MessageData.SubType.MST_MSG
            || msgSubType == (uint)MessageData.SubType.MST_NOTICE)
            sp.width = 820;
        else
            sp.width = 470;

        // For the rob-defence loss the message text is used as a format string. The sender is
        // looked up as an enemy-type hero, and OnRecvRobBaseInfo fills {0} with the nickname when
        // the profile arrives. In this branch the label is not set until that callback runs.
        if (msgSubType == (uint)MessageData.SubType.MST_JOUST_ROB_DEF_LOSE)
        {
            UInt32 attackerId = curMsgData.msg.sender;

            PBHero attacker = new data.PBHero();
            attacker.type = (uint)data.EHeroType.EHT_ENEMY;
            attacker.id = attackerId;
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(attacker, OnRecvRobBaseInfo, new object[] { showText, sp });
        }
        else
        {
            LanguageManager.Instance.SetSpriteText(sp, textCntCopy);
        }
        
        UILabel timeLabel = spriteLink.GetSpriteText("time");
        // The stored timestamp is cast to int before it is formatted as year-month-day
        // hour:minute:second.
        timeLabel.text = Utility.UTCToTimeString((int)curMsgData.msg.timestamp, "yyyy-MM-dd HH:mm:ss");

        return retObj;
    }

    /// <summary>
    /// Receives the object[] built in FetchGO: element 0 is the message text and element 1 the
    /// content label. The decoded nickname replaces the {0} placeholder in that text.
    /// </summary>
    private void OnRecvRobBaseInfo(PlayerBaseInfo info, object obj)
    {
        object[] param = obj as object[];
        string str = param[0].ToString();
        UILabel label = (UILabel)param[1];

        LanguageManager.Instance.SetSpriteText(label, string.Format(str, Utility.GetStringFromUnicode(info.baseInfo.nick)));
    }

    /// <summary>
    /// Second phase after FetchGO. The row is filled at once if the subtype needs no profile, or if
    /// the profile is already on the cached MessageData. Otherwise the index is stored on the
    /// message and a profile request is sent, and OnPlayerBaseInfoGot fills the row when the reply
    /// arrives.
    /// </summary>
    public void InitGO(int index)
    {
        MessageData curMsgData = GetMessageData(index);
        if (curMsgData == null)
        {
            return;
        }

        // 是否需要特殊的信息数据
        // 对应类型
        bool needFetch = defaultNeedFetch;
        if (needFetchPlayerInfo.ContainsKey(curMsgData.msg.sub_type))
        {
            needFetch = needFetchPlayerInfo[curMsgData.msg.sub_type];
        }

        if (!needFetch || curMsgData.isGotPlayerInfo)
        {
            GameObject theGO = msgList.gridDyn.GetGOByIndex(index);
            SetInfoWithMessageData(theGO, curMsgData);
        }
        else
        {
            // Lets the callback find the row again by index.
            curMsgData.indexInList = index;

            // 虚拟身份暂时先这么处理 sigh
            if (curMsgData.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_ROB_DEF_LOSE)
            {
                // For the rob-defence loss the sender is looked up as an enemy-type hero record,
                // the same lookup FetchGO uses; every other subtype is looked up by the plain
                // sender id.
                UInt32 attackerId = curMsgData.msg.sender;

                PBHero attacker = new data.PBHero();
                attacker.type = (uint)data.EHeroType.EHT_ENEMY;
                attacker.id = attackerId;
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(attacker, OnPlayerBaseInfoGot, curMsgData);
            } else {
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(curMsgData.msg.sender, OnPlayerBaseInfoGot, curMsgData);
            }
        }
    }

    /// <summary>
    /// Stores the profile on the message and sets isGotPlayerInfo, so later InitGO calls for that
    /// index skip the request. A null info is ignored and leaves the flag false, so the next InitGO
    /// for that index asks again.
    /// </summary>
    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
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

        MessageData curMsgData = obj as MessageData;

        curMsgData.playerBaseInfo = info;

        curMsgData.isGotPlayerInfo = true;
        // The row is looked up again by index when the reply arrives; if no row is returned for
        // that index, only the message data is updated.
        GameObject go = msgList.gridDyn.GetGOByIndex(curMsgData.indexInList);
        if (go != null)
        {
            SetInfoWithMessageData(go, curMsgData);
        }
    }

    /// <summary>
    /// Returns the row to the pool FetchGO took it from; FetchGO hides the optional widgets again
    /// when the row is reused.
    /// </summary>
    public void ReleaseGO(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }

    /// <summary>
    /// 根据消息数据来设置内容
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void SetInfoWithMessageData(GameObject go, MessageData md)
    {
        if (go == null || md == null)
        {
            return;
        }

        // Dispatches on the subtype. The notice, guild and msg handlers are empty, and an
        // unmatched subtype is left with FetchGO's defaults.
        switch (md.msg.sub_type)
        {
            case (uint)MessageData.SubType.MST_NOTICE:
                _SetInfo_Notice(go, md);
                break;
            case (uint)MessageData.SubType.MST_GUILD:
                _SetInfo_Guild(go, md);
                break;
            case (uint)MessageData.SubType.MST_FRIEND:
                _SetInfo_Friend(go, md);
                break;
            case (uint)MessageData.SubType.MST_ROB:
                _SetInfo_Rob(go, md);
                break;
            case (uint)MessageData.SubType.MST_MSG:
                _SetInfo_Msg(go, md);
                break;
            case (uint)MessageData.SubType.MST_JOUST_ATTACK_WIN:
            case (uint)MessageData.SubType.MST_JOUST_ATTACK_LOSE:
            case (uint)MessageData.SubType.MST_JOUST_ROB_DEF_LOSE:
                _SetInfo_Joust(go, md);
                break;
            case (uint)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_WIN:
            case (uint)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_LOSE:
                _SetInfo_JoustCounterAttack(go, md);
                break;
            case (uint)MessageData.SubType.MST_SLOT_WIN:
            case (uint)MessageData.SubType.MST_SLOT_LOSE:
            case (uint)MessageData.SubType.MST_SWORD_WIN:
            case (uint)MessageData.SubType.MST_SWORD_LOSE:
                _SetInfo_Slot(go, md);
                break;
            default: break;
        }
   }

    /// <summary>
    /// 公告，一个label即可
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void _SetInfo_Notice(GameObject go, MessageData md)
    {        
        // 均为label，默认值已经通过prefab设置了，不需要特殊操作。
        // 宽度还是要在指定的地方特殊设置
    }

    /// <summary>
    /// 工会信息，一个label即可
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void _SetInfo_Guild(GameObject go, MessageData md)
    {
    }

    /// <summary>
    /// 好友信息
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void _SetInfo_Friend(GameObject go, MessageData md)
    {
        // Reads md.playerBaseInfo, which InitGO fetches first for this subtype.
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();

        uint roleId = md.playerBaseInfo.baseInfo.role_id;

        UILabel sp = spriteLink.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(sp, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        sp = spriteLink.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(sp, "lvAppend", new object[]{md.playerBaseInfo.baseInfo.level});

        sp = spriteLink.GetSpriteText("rolePrice");
        sp.text = string.Empty + md.playerBaseInfo.baseInfo.price;

        UISprite sprt = spriteLink.GetPackedSprite("priceIcon");
        sprt.gameObject.SetActive(true);

        sp = spriteLink.GetSpriteText("price");
        sp.gameObject.SetActive(true);
        
        UIButton btn = spriteLink.GetButton("btn2");
        btn.gameObject.SetActive(true);
        // A player who has already been respected gets a disabled button labelled accordingly;
        // otherwise the button sends its clicks to OnClickRespect.
        if (HeroData.Instance.HasRespect(roleId))
        {
            sp = spriteLink.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.hasRespect");

            btn.isEnabled = false;
        }
        else
        {
            sp = spriteLink.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.respect");

            btn.isEnabled = true;

            // The target is this panel's object, so functionName must match a method in this
            // class. data carries the role id that OnClickRespect unboxes as UInt32.
            UIButtonMessage clk = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            clk.functionName = "OnClickRespect";
            clk.target = this.gameObject;
            clk.data = roleId;
        }
    }

    /// <summary>
    /// 发送尊重请求
    /// </summary>
    /// <param name="go"></param>
    private void OnClickRespect(GameObject go)
    {
        UIButtonMessage messageComponent = go.GetComponent<UIButtonMessage>() as UIButtonMessage;
        // The unboxing needs a boxed uint, which _SetInfo_Friend stores.
        UInt32 roleId = (UInt32)messageComponent.data;

        SendCGRespectReq(roleId);
    }
    
    /// <summary>
    /// 抢劫信息
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void _SetInfo_Rob(GameObject go, MessageData md)
    {
        // Same name, level and price layout as the friend row, but btn1 is hidden and btn2 offers
        // to add the sender as an enemy.
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();

        UInt32 roleId = md.playerBaseInfo.baseInfo.role_id;

        UILabel sp = spriteLink.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(sp, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        sp = spriteLink.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(sp, "lvAppend", new object[]{md.playerBaseInfo.baseInfo.level});

        sp = spriteLink.GetSpriteText("rolePrice");
        sp.text = string.Empty + md.playerBaseInfo.baseInfo.price;

        UISprite sprt = spriteLink.GetPackedSprite("priceIcon");
        sprt.gameObject.SetActive(true);

        sp = spriteLink.GetSpriteText("price");
        sp.gameObject.SetActive(true);
        
        UIButton btn = spriteLink.GetButton("btn1");
        btn.gameObject.SetActive(false);

        btn = spriteLink.GetButton("btn2");
        btn.gameObject.SetActive(true);
        // A player already on the enemy list gets a disabled button; otherwise clicks go to
        // OnClickAddEnemy.
        if (HeroData.Instance.HasEnemy(roleId))
        {
            sp = spriteLink.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.isEnemy");

            btn.isEnabled = false;
        }
        else
        {
            sp = spriteLink.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.addEnemy");

            btn.isEnabled = true;

            UIButtonMessage clk = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            clk.functionName = "OnClickAddEnemy";
            clk.target = this.gameObject;
            clk.data = roleId;
        }
    }

    /// <summary>
    /// 发送仇人请求
    /// </summary>
    /// <param name="go"></param>
    private void OnClickAddEnemy(GameObject go)
    {
        UIButtonMessage messageComponent = go.GetComponent<UIButtonMessage>() as UIButtonMessage;
        // data is the uint role id stored by _SetInfo_Rob, _SetInfo_Joust,
        // _SetInfo_JoustCounterAttack or _SetInfo_Slot.
        UInt32 roleId = (UInt32)messageComponent.data;

        SendCGAddEnemyReq(roleId);
    }

    /// <summary>
    /// 玩家信息
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void _SetInfo_Msg(GameObject go, MessageData md)
    {
    }

    /// <summary>
    /// 比武的被攻打、成功反击等（其中一个按钮是反击，根据返回resp内容中的result值设置失败/成功）
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void _SetInfo_Joust(GameObject go, MessageData md)
    {
        // btn1 is the counter-attack button and carries the MessageData itself. btn2 offers
        // add-enemy, except for the rob-defence loss, where btn2 is hidden and btn1 sits at x 330
        // instead of x 155 beside btn2.
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();

        UILabel sp = spriteLink.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(sp, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        sp = spriteLink.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(sp, "lvAppend", new object[]{md.playerBaseInfo.baseInfo.level});

        sp = spriteLink.GetSpriteText("rolePrice");
        sp.text = string.Empty + md.playerBaseInfo.baseInfo.price;

        UISprite sprt = spriteLink.GetPackedSprite("priceIcon");
        sprt.gameObject.SetActive(true);

        sp = spriteLink.GetSpriteText("price");
        sp.gameObject.SetActive(true);
        
        UIButton btn1 = spriteLink.GetButton("btn1");
        UIButton btn2 = spriteLink.GetButton("btn2");

        sp = spriteLink.GetSpriteText("btn1");
        LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.counterAttack");

        UIButtonMessage clk = UIButtonMessage.AttachUIButtonMessageForGO(btn1.gameObject);
        clk.functionName = "OnClickRobCounterAttack";
        clk.target = this.gameObject;
        clk.data = md;

        // isReacted is set by OnClickRobCounterAttack, so once a message has been countered its
        // row no longer shows this button.
        if (!md.isReacted)
        {
            btn1.gameObject.SetActive(true);
        }
        else 
        {
            btn1.gameObject.SetActive(false);
        }

        if (md.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_ROB_DEF_LOSE)
        {
            if (!md.isReacted)
            {
                // The position is set only when the button is visible.
                btn1.transform.localPosition = new Vector3(330f, -20f, 0);
            }
            btn2.gameObject.SetActive(false);
        }
        else
        {
            if (!md.isReacted)
            {
                btn1.transform.localPosition = new Vector3(155f, -20f, 0);
            }
            UInt32 roleId = md.playerBaseInfo.baseInfo.role_id;

            btn2.gameObject.SetActive(true);
            if (HeroData.Instance.HasEnemy(roleId))
            {
                sp = spriteLink.GetSpriteText("btn2");
                LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.isEnemy");

                btn2.isEnabled = false;
            }
            else
            {
                sp = spriteLink.GetSpriteText("btn2");
                LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.addEnemy");

                btn2.isEnabled = true;

                clk = UIButtonMessage.AttachUIButtonMessageForGO(btn2.gameObject);
                clk.functionName = "OnClickAddEnemy";
                clk.target = this.gameObject;
                clk.data = roleId;
            }
        }

        UISprite sprtResult = spriteLink.GetPackedSprite("fightResult");
        sprtResult.gameObject.SetActive(true);

        // An attack win shows the win icon and hides btn1 again, overriding the visibility set
        // above. The two loss subtypes show the lose icon and keep btn1 as set.
        if (md.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_ATTACK_WIN)
        {
            sprtResult.spriteName = winIcon;
            spriteLink.GetButton("btn1").gameObject.SetActive(false);
        }
        else if (md.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_ATTACK_LOSE 
            || md.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_ROB_DEF_LOSE)
        {
            sprtResult.spriteName = loseIcon;
        }
    }

    /// <summary>
    /// 发起反击
    /// </summary>
    /// <param name="go"></param>
    private void OnClickRobCounterAttack(GameObject go)
    {
        // The message is marked reacted both on the cached object and through ChatDataManager
        // before the fight starts.
        UIButtonMessage messageComponent = go.GetComponent<UIButtonMessage>() as UIButtonMessage;
        MessageData localMd = messageComponent.data as MessageData;

        
        localMd.isReacted = true;
        ChatDataManager.Instance.SetSysMsgReacted(localMd.id);

        PBHero targetId = new data.PBHero();
        // Senders of attack wins and losses are targeted as friend-type heroes; every other case,
        // including the rob-defence loss, uses the enemy type.
        if (localMd.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_ATTACK_LOSE || localMd.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_ATTACK_WIN)
        {
            // 被打
            targetId.type = (uint)EHeroType.EHT_FRIEND;

        }
        else
        {
            // 被抢
            targetId.type = (uint)EHeroType.EHT_ENEMY;           
        }
        targetId.id = localMd.msg.sender;

        FightController.Instance.StartFight(FightType.CounterAttack, targetId);

        // Re-initialises the shown rows so the reacted row loses its counter-attack button, and
        // resets the unread count.
        this.RefreshSpec();
    }

    /// <summary>
    /// 比武的反击（仇敌的成功和失败）
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void _SetInfo_JoustCounterAttack(GameObject go, MessageData md)
    {
        // Has no counter-attack: btn1 is hidden and btn2 offers add-enemy unless the sender is
        // already an enemy. The result icon follows the win or lose subtype.
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();

        UInt32 roleId = md.playerBaseInfo.baseInfo.role_id;

        UILabel sp = spriteLink.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(sp, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        sp = spriteLink.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(sp, "lvAppend", new object[]{md.playerBaseInfo.baseInfo.level});

        sp = spriteLink.GetSpriteText("rolePrice");
        sp.text = string.Empty + md.playerBaseInfo.baseInfo.price;

        UISprite priceIcon = spriteLink.GetPackedSprite("priceIcon");
        priceIcon.gameObject.SetActive(true);

        sp = spriteLink.GetSpriteText("price");
        sp.gameObject.SetActive(true);

        UIButton btn = spriteLink.GetButton("btn1");
        btn.gameObject.SetActive(false);

        UIButton btn2 = spriteLink.GetButton("btn2");
        btn2.gameObject.SetActive(true);
        if (HeroData.Instance.HasEnemy(roleId))
        {
            sp = spriteLink.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.isEnemy");

            btn2.isEnabled = false;
        }
        else
        {
            sp = spriteLink.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.addEnemy");

            btn2.isEnabled = true;

            UIButtonMessage clk = UIButtonMessage.AttachUIButtonMessageForGO(btn2.gameObject);
            clk.functionName = "OnClickAddEnemy";
            clk.target = this.gameObject;
            clk.data = roleId;
        }

        UISprite sprtResult = spriteLink.GetPackedSprite("fightResult");
        sprtResult.gameObject.SetActive(true);

        // A subtype outside these two leaves the icon with its previous sprite.
        if (md.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_WIN)
        {
            sprtResult.spriteName = winIcon;
        }
        else if (md.msg.sub_type == (uint)MessageData.SubType.MST_JOUST_COUNTER_ATTACK_LOSE)
        {
            sprtResult.spriteName = loseIcon;
        }
    }

    /// <summary>
    /// 摇奖成功或失败
    /// </summary>
    /// <param name="go"></param>
    /// <param name="md"></param>
    private void _SetInfo_Slot(GameObject go, MessageData md)
    {
        // Shared by the slot and sword subtypes: both win subtypes show winIcon and both lose
        // subtypes show loseIcon. Otherwise it follows the add-enemy pattern of
        // _SetInfo_JoustCounterAttack, except that btn1 keeps the hidden state FetchGO gave it.
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();

        UInt32 roleId = md.playerBaseInfo.baseInfo.role_id;

        UILabel sp = spriteLink.GetSpriteText("roleName");
        LanguageManager.Instance.SetSpriteText(sp, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick));
        sp = spriteLink.GetSpriteText("roleLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(sp, "lvAppend", new object[]{md.playerBaseInfo.baseInfo.level});

        sp = spriteLink.GetSpriteText("rolePrice");
        sp.text = string.Empty + md.playerBaseInfo.baseInfo.price;
        
        UISprite sprt = spriteLink.GetPackedSprite("priceIcon");
        sprt.gameObject.SetActive(true);

        sp = spriteLink.GetSpriteText("price");
        sp.gameObject.SetActive(true);

        UIButton btn = spriteLink.GetButton("btn2");
        btn.gameObject.SetActive(true);
        if (HeroData.Instance.HasEnemy(roleId))
        {
            sp = spriteLink.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.isEnemy");

            btn.isEnabled = false;
        }
        else
        {
            sp = spriteLink.GetSpriteText("btn2");
            LanguageManager.Instance.SetSpriteTextWithStringId(sp, "msg.sys.addEnemy");

            btn.isEnabled = true;

            UIButtonMessage clk = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            clk.functionName = "OnClickAddEnemy";
            clk.target = this.gameObject;
            clk.data = roleId;
        }

        UISprite sprtResult = spriteLink.GetPackedSprite("fightResult");
        sprtResult.gameObject.SetActive(true);

        if (md.msg.sub_type == (uint)MessageData.SubType.MST_SLOT_WIN
            || md.msg.sub_type == (uint)MessageData.SubType.MST_SWORD_WIN)
        {
            sprtResult.spriteName = winIcon;
        }
        else if (md.msg.sub_type == (uint)MessageData.SubType.MST_SLOT_LOSE
            || md.msg.sub_type == (uint)MessageData.SubType.MST_SWORD_LOSE)
        {
            sprtResult.spriteName = loseIcon;
        }
    }

    #endregion

    #region Service

    /// <summary>
    /// 发送增加仇人请求
    /// </summary>
    /// <param name="roleId"></param>
    private void SendCGAddEnemyReq(UInt32 roleId)
    {
        // Builds the request with only the role id set and sends it under its protocol type name.
        protocol.CGAddEnemyReq cgReq = new protocol.CGAddEnemyReq();
        cgReq.role_id = roleId;

        GSNetManager.Instance.SendData("protocol.CGAddEnemyReq", cgReq);
    }

    /// <summary>
    /// 发送尊重请求
    /// </summary>
    /// <param name="roleId"></param>
    private void SendCGRespectReq(UInt32 roleId)
    {
        // Same shape as SendCGAddEnemyReq: only role_id is set, and the type name is passed with
        // the object.
        protocol.CGRespectReq cgReq = new protocol.CGRespectReq();
        cgReq.role_id = roleId;

        GSNetManager.Instance.SendData("protocol.CGRespectReq", cgReq);
    }

    #endregion

    /// <summary>
    /// Appends the message to memory, which gives it content index dbMsgCount +
    /// memoryStoredList.Count - 1. Shown rows are re-initialised only if the view was at the
    /// bottom, so nothing is redrawn here when the list is scrolled up.
    /// </summary>
    public void OnRecvMessage(MessageData md)
    {
        // Checked before the append so that it reflects the view as the user left it.
        var shouldAutoScroll = msgList.gridDyn.IsAtMostBottom();
        var shouldAutoScrollUp = msgList.gridDyn.IsAtMostTop();

        // 总是放到最后
        memoryStoredList.Add(md);

        if (shouldAutoScroll)
        {
            msgList.gridDyn.ReInitAllShowedItems(1);
        }
    }
}
