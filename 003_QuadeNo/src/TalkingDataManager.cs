/// <summary>
/// The game's side of the analytics: starts and ends the analytics session with the app, and
/// holds the account of the player in the game, set once the role data is loaded.
/// </summary>
public class TalkingDataManager
{
	private const string APP_ID = "";

	private static TalkingDataManager instance = null;

	public static TalkingDataManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new TalkingDataManager();
			}
			return instance;
		}
	}

	// null until SetAccount
	public TDGAAccount Account
	{
		get;
		private set;
	}

	public void Init()
	{
		CallOnStart();
	}

	public void SetAccount(string accountId)
	{
		Account = TDGAAccount.SetAccount(accountId);
	}

	public void CallOnStart()
	{
		TalkingDataGA.OnStart(APP_ID, Consts.CLIENTTYPE.ToString());
	}

	public void CallOnEnd()
	{
		TalkingDataGA.OnEnd();
	}
}
