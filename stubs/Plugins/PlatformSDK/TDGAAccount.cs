// Stand-in for the TalkingData analytics SDK's player account: nothing is sent anywhere, the account only holds what the game tells it.
/// <summary>
/// One player's account in the analytics; SetAccount gives the account of an id.
/// </summary>
public class TDGAAccount
{
	public string AccountId { get; private set; }
	public string AccountName { get; private set; }
	public string GameServer { get; private set; }
	public Gender Gender { get; private set; }
	public int Level { get; private set; }
	public System.Enum AccountType { get; private set; }

	public static TDGAAccount SetAccount(string accountId)
	{
		TDGAAccount account = new TDGAAccount();
		account.AccountId = accountId;
		return account;
	}

	public void SetAccountName(string name)
	{
		AccountName = name;
	}

	public void SetGameServer(string server)
	{
		GameServer = server;
	}

	public void SetGender(Gender gender)
	{
		Gender = gender;
	}

	// The game declares its own AccountType enum, so any enum value is taken.
	public void SetAccountType(System.Enum type)
	{
		AccountType = type;
	}

	public void SetLevel(int level)
	{
		Level = level;
	}
}
