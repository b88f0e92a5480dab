/// <summary>
/// Kind of a server district in the server list ("serverType" of the list's JSON).
/// </summary>
public enum ServerType
{
	ServerType_Common = 0,	// 普通服
	ServerType_New = 1,		// 新服
}
