/// <summary>
/// Ids of the settings the client saves on the server.
/// </summary>
public enum EClientSaveData
{
    HelpModule = 1000,
    LastDungeon = 3000,
}
