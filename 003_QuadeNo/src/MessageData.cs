/*
 * Bundles a received GCRecvMessageNtf with per-message state: its id, its position in a list, read
 * and replied flags, scroll and player-info flags, and the sender's PlayerBaseInfo. SubType
 * enumerates the message kinds.
 */
using protocol;
using System;

[Serializable]
public class MessageData
{
	/// <summary>
	/// Kinds of system message, the message's sub_type.
	/// </summary>
	public enum SubType
	{
		MST_NOTICE,
		MST_GUILD,
		MST_FRIEND,
		MST_ROB,
		MST_MSG,
		MST_JOUST_ATTACK_WIN,
		MST_JOUST_ATTACK_LOSE,
		MST_JOUST_ROB_DEF_LOSE,
		MST_JOUST_COUNTER_ATTACK_WIN,
		MST_JOUST_COUNTER_ATTACK_LOSE,
		MST_SLOT_WIN,
		MST_SLOT_LOSE,
		MST_SWORD_WIN,
		MST_SWORD_LOSE,
	}

	public GCRecvMessageNtf msg;
	
	public uint id;				// 消息id
	public int indexInList;		// 在item列表中的位置
    public bool isGotPlayerInfo;
    public bool isNeedScroll;

    public bool isRead;			// 是不是已读
	public bool isReacted;		// 素否已回复
    public PlayerBaseInfo playerBaseInfo;
}
