using protocol;
using System;

/// <summary>
/// One received mail message plus the UI state of its list entry.
/// </summary>
[Serializable]
public class MessageData
{
	public GCRecvMessageNtf msg;
	
	public uint id;				// 消息id
	public int indexInList;		// 在item列表中的位置
    public bool isGotPlayerInfo;
    public bool isNeedScroll;

    public bool isRead;			// 是不是已读
	/// <summary>
	/// Whether a reply has been sent.
	/// </summary>
	public bool isReacted;		// 素否已回复
    public PlayerBaseInfo playerBaseInfo;
}
