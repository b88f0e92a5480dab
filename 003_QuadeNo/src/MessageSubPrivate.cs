/*
 * Builds the private-chat list from stored private messages. RefreshSpec takes up to 200 of them
 * through SelectMessageDesc, keeps the first message it meets for each other player and fills the
 * prefab's fixed "player" rows in that order, hiding the rows left over. Each name is filled in
 * later by the player-info cache's callback, which gets the row as its state. A row click asks the
 * cache for that player's base info and, on the reply, opens the private chat prefab with it.
 * RefreshSpec runs from OnStart.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// The private page of the message screen: the players the player has talked with, the latest
/// first, each with the last message. A row opens the chat with that player.
/// </summary>
public class MessageSubPrivate : IPanelBase
{
    private static MessageSubPrivate instance;
    public static MessageSubPrivate Instance
    {
        get
        {
            return instance;
        }
    }

    // Messages looked at to find the players.
    private const int SELECT_NUM = 200;

    private SpriteLink spriteLink;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        RefreshSpec();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    /// <summary>
    /// One row per player, from the newest private messages.
    /// </summary>
    public override void RefreshSpec()
    {
        // The player's own role id tells which side of each message is the other player.
        uint selfId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId);
        List<MessageData> msgs = ChatDataManager.Instance.SelectMessageDesc(EMessageType.PRIVATE, SELECT_NUM, 0);
        List<uint> players = new List<uint>();
        List<MessageData> lastMsgs = new List<MessageData>();
        for (int i = 0; i < msgs.Count; i++)
        {
            // The same partner comes out whether the player sent or received the message: with
            // self 7, sender 7 and target 12 gives 12, and sender 12 and target 7 also gives 12.
            uint other = msgs[i].msg.sender == selfId ? msgs[i].msg.target : msgs[i].msg.sender;
            // players and lastMsgs grow together, so index i in both belongs to one partner. The
            // message kept for a partner is the first one met in the list's order.
            if (!players.Contains(other))
            {
                players.Add(other);
                lastMsgs.Add(msgs[i]);
            }
        }

        Transform[] rows = spriteLink.GetTransformArr("player");
        for (int i = 0; i < rows.Length; i++)
        {
            // When there are more partners than rows, those past rows.Length are not shown.
            if (i >= players.Count)
            {
                rows[i].gameObject.SetActive(false);
                continue;
            }
            rows[i].gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteText(rows[i].FindChild("msg").GetComponent<UILabel>(),
                ChatDataManager.ProccessMessageData(lastMsgs[i].msg.message));
            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(rows[i].gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickPlayer";
            // The role id is stored boxed as a uint and unboxed with the same type in
            // OnClickPlayer.
            msg.data = players[i];
            // The row goes along as the callback's state so that the reply writes the name into
            // this row. Until the reply comes, the name label keeps whatever text it had.
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(players[i], OnPlayerBaseInfoGot, rows[i]);
        }
    }

    private void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        Transform row = obj as Transform;
        // With no info, or state that is not a Transform, the row's name is left unchanged.
        if (info == null || row == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(row.FindChild("name").GetComponent<UILabel>(), info.baseInfo.nick);
    }

    private void OnClickPlayer(GameObject go)
    {
        uint roleId = (uint)go.GetComponent<UIButtonMessage>().data;
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(roleId, OnPlayerBaseInfoGotForOpeningPrivateChat);
    }

    private void OnPlayerBaseInfoGotForOpeningPrivateChat(PlayerBaseInfo info, object obj)
    {
        GameObject chatPrefab = (Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao))) as GameObject;
        GameSceneController.Instance.ShowGO(0, 10, chatPrefab);
        // The chat panel gets the player's info only after the prefab has been shown.
        chatPrefab.GetComponent<SingleChatPanel>().SetPlayerInfo(info);
    }
}
