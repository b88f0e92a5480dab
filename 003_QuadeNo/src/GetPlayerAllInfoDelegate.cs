/// <summary>
/// Called with a player's full info once it is known, and with the data the caller passed along.
/// </summary>
public delegate void GetPlayerAllInfoDelegate(PlayerAllInfo info, object data);
