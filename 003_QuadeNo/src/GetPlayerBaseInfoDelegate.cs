/// <summary>
/// Called with a player's base info once it is known, and with the data the caller passed along.
/// </summary>
public delegate void GetPlayerBaseInfoDelegate(PlayerBaseInfo info, object data);
