/// <summary>
/// Ids of the settings the client saves on the server.
/// </summary>
public enum EClientSaveData
{
    LastDungeon = 3000,
}
