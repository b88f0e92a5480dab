// Stand-in for the TalkingData analytics SDK's session calls: nothing is sent anywhere.
public static class TalkingDataGA
{
	public static bool Started { get; private set; }

	public static void OnStart(string appId, string channelId)
	{
		Started = true;
	}

	public static void OnEnd()
	{
		Started = false;
	}
}
