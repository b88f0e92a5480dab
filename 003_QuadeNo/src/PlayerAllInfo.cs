/*
 * Holds a PlayerInfoBase together with a uint timestamp stored next to it.
 */
using data;

public class PlayerAllInfo
{
	public PlayerInfoBase allInfo;
	public uint lastTimeStamp;
}
