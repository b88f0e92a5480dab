using System.Collections;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// The chat and mail messages of this session, kept by message type (private ones also by the
/// other player), with the count of messages not yet looked at. Messages are numbered in the
/// order they arrive; lists read oldest first by index, or newest first.
/// </summary>
public class ChatDataManager
{
    private static ChatDataManager instance;

    public static ChatDataManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ChatDataManager();
            }

            return instance;
        }
    }

    /// <summary>
    /// A new login starts with no messages.
    /// </summary>
    public static void ClearInstance()
    {
        instance = null;
    }

    private Dictionary<uint, List<MessageData>> messagesByType = new Dictionary<uint, List<MessageData>>();

    private Dictionary<uint, int> notViewedCounts = new Dictionary<uint, int>();

    private Dictionary<uint, int> notViewedPrivateCounts = new Dictionary<uint, int>();

    private uint nextId = 1;

    /// <summary>
    /// Time and sequence of the newest message, the point offline messages are loaded after.
    /// </summary>
    public uint LastTimeStamp;

    public uint LastSequence;

    private uint MyRoleId
    {
        get { return HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId); }
    }

    /// <summary>
    /// The text a message shows.
    /// </summary>
    public static string ProccessMessageData(PBMessageDB message)
    {
        if (message == null || message.message == null)
        {
            return string.Empty;
        }

        return message.message;
    }

    private List<MessageData> GetList(EMessageType type)
    {
        List<MessageData> list;
        if (messagesByType.TryGetValue((uint)type, out list) == false)
        {
            list = new List<MessageData>();
            messagesByType[(uint)type] = list;
        }

        return list;
    }

    /// <summary>
    /// The other player of a private message.
    /// </summary>
    private uint GetOtherRole(GCRecvMessageNtf msg)
    {
        return msg.sender == MyRoleId ? msg.target : msg.sender;
    }

    /// <summary>
    /// The messages of a type, oldest first; with a role id, only those with that player.
    /// </summary>
    private List<MessageData> Select(EMessageType type, uint roleId)
    {
        List<MessageData> list = GetList(type);
        if (roleId == 0)
        {
            return list;
        }

        return list.FindAll(delegate(MessageData md) { return GetOtherRole(md.msg) == roleId; });
    }

    /// <summary>
    /// Stores a message got from the server (or one this client sent), passes it to the open
    /// screen of its kind, and counts it as not looked at unless this client sent it or that screen
    /// shows it. The server's echo of a message sent here is dropped: SendMsg kept its own copy.
    /// </summary>
    public void ProccessRecvMessage(GCRecvMessageNtf msg, bool isSelf)
    {
        if (!isSelf && msg.sender == MyRoleId)
        {
            return;
        }

        MessageData md = new MessageData();
        md.msg = msg;
        md.id = nextId++;
        md.isRead = isSelf;
        EMessageType type = (EMessageType)msg.type;
        List<MessageData> list = GetList(type);
        md.indexInList = list.Count;
        list.Add(md);

        if (msg.timestamp > LastTimeStamp || (msg.timestamp == LastTimeStamp && msg.seq > LastSequence))
        {
            LastTimeStamp = msg.timestamp;
            LastSequence = msg.seq;
        }

        UnityEngine.MonoBehaviour shownOn = null;
        if (type == EMessageType.PRIVATE && SingleChatPanel.Instance != null && SingleChatPanel.Instance.RoleId == GetOtherRole(msg))
        {
            SingleChatPanel.Instance.OnRecvMessage(md, isSelf);
            shownOn = SingleChatPanel.Instance;
        }
        else if (type == EMessageType.EMESSAGETYPE_WORLD && MessageSubWorld.Instance != null)
        {
            MessageSubWorld.Instance.OnRecvMessage(md, isSelf);
            shownOn = MessageSubWorld.Instance;
        }
        else if ((int)type == MessagePanel.MSGSYS_INDEX && MessageSubSystem.Instance != null)
        {
            MessageSubSystem.Instance.OnRecvMessage(md);
            shownOn = MessageSubSystem.Instance;
        }

        if (!isSelf && (shownOn == null || !shownOn.gameObject.activeInHierarchy))
        {
            int count;
            notViewedCounts.TryGetValue(msg.type, out count);
            notViewedCounts[msg.type] = count + 1;

            if (type == EMessageType.PRIVATE)
            {
                uint other = GetOtherRole(msg);
                notViewedPrivateCounts.TryGetValue(other, out count);
                notViewedPrivateCounts[other] = count + 1;
            }
        }
    }

    /// <summary>
    /// Sets LastTimeStamp and LastSequence from the newest stored message.
    /// </summary>
    public void ReselectLastMsg()
    {
        LastTimeStamp = 0;
        LastSequence = 0;
        foreach (List<MessageData> list in messagesByType.Values)
        {
            for (int i = 0; i < list.Count; i++)
            {
                GCRecvMessageNtf msg = list[i].msg;
                if (msg.timestamp > LastTimeStamp || (msg.timestamp == LastTimeStamp && msg.seq > LastSequence))
                {
                    LastTimeStamp = msg.timestamp;
                    LastSequence = msg.seq;
                }
            }
        }
    }

    /// <summary>
    /// The newest count messages of a type, newest first.
    /// </summary>
    public List<MessageData> SelectMessageDesc(EMessageType type, int count, uint roleId)
    {
        List<MessageData> list = Select(type, roleId);
        List<MessageData> retVal = new List<MessageData>();
        for (int i = list.Count - 1; i >= 0 && retVal.Count < count; i--)
        {
            retVal.Add(list[i]);
        }

        return retVal;
    }

    /// <summary>
    /// count messages of a type from index start, oldest first.
    /// </summary>
    public List<MessageData> SelectMessageRange(EMessageType type, int start, int count, uint roleId)
    {
        List<MessageData> list = Select(type, roleId);
        List<MessageData> retVal = new List<MessageData>();
        for (int i = start; i >= 0 && i < list.Count && retVal.Count < count; i++)
        {
            retVal.Add(list[i]);
        }

        return retVal;
    }

    public int GetMessageCount(EMessageType type, uint roleId = 0)
    {
        return Select(type, roleId).Count;
    }

    public int GetNotViewedMsgCount(EMessageType type)
    {
        int count;
        notViewedCounts.TryGetValue((uint)type, out count);
        return count;
    }

    public void ResetNotViewedMsgCount(EMessageType type)
    {
        notViewedCounts[(uint)type] = 0;
    }

    public void ResetNotViewedPrivateChat(uint roleId)
    {
        int count;
        if (notViewedPrivateCounts.TryGetValue(roleId, out count) == false)
        {
            return;
        }

        notViewedPrivateCounts.Remove(roleId);
        uint privateType = (uint)EMessageType.PRIVATE;
        int typeCount;
        notViewedCounts.TryGetValue(privateType, out typeCount);
        notViewedCounts[privateType] = typeCount > count ? typeCount - count : 0;
    }

    public bool HasNotViewedMsg()
    {
        // World lines don't count: the new-message banner names only the other kinds.
        foreach (KeyValuePair<uint, int> pair in notViewedCounts)
        {
            if (pair.Key != (uint)EMessageType.EMESSAGETYPE_WORLD && pair.Value > 0)
            {
                return true;
            }
        }

        return false;
    }

    private MessageData GetMessageById(uint id)
    {
        foreach (List<MessageData> list in messagesByType.Values)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id == id)
                {
                    return list[i];
                }
            }
        }

        return null;
    }

    public void SetSysMsgReacted(uint id)
    {
        MessageData md = GetMessageById(id);
        if (md != null)
        {
            md.isReacted = true;
        }
    }

    public void UpdatePrivateVoiceReadStatu(uint id)
    {
        MessageData md = GetMessageById(id);
        if (md != null)
        {
            md.isRead = true;
        }
    }

    /// <summary>
    /// Sends a message with the things attached to it and keeps it as sent by this client.
    /// </summary>
    public void SendMsg(EMessageType type, uint target, string text, List<PBUniqueId> equipIds, List<PBUniqueId> warriorIds, List<uint> templateIds, string addInfo)
    {
        CGSendMessageReq req = new CGSendMessageReq();
        req.type = (uint)type;
        req.target = target;
        req.message = text;
        if (equipIds != null)
        {
            req.equip_ids.AddRange(equipIds);
        }
        if (warriorIds != null)
        {
            req.warrior_card_ids.AddRange(warriorIds);
        }
        if (templateIds != null)
        {
            req.template_item_ids.AddRange(templateIds);
        }
        req.add_info = addInfo;
        GSNetManager.Instance.SendData("protocol.CGSendMessageReq", req);

        GCRecvMessageNtf sent = new GCRecvMessageNtf();
        sent.type = (uint)type;
        sent.sender = MyRoleId;
        sent.target = target;
        sent.timestamp = LocalServerTimeManager.Instance.GetNowTime();
        sent.message = new PBMessageDB();
        sent.message.message = text;
        sent.message.add_info = addInfo;
        sent.vip = ConfigInstance.Instance().GetMyVIPLV();
        sent.nick = HeroData.Instance.HeroName;
        ProccessRecvMessage(sent, true);
    }

    /// <summary>
    /// The same with the parts in a table: msg, msgtype, target, equip, warrior, tem.
    /// </summary>
    public void SendMsg(Hashtable ht)
    {
        SendMsg((EMessageType)ht["msgtype"], System.Convert.ToUInt32(ht["target"]), (string)ht["msg"],
            ht["equip"] as List<PBUniqueId>, ht["warrior"] as List<PBUniqueId>, ht["tem"] as List<uint>, string.Empty);
    }
}
