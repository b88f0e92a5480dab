/// <summary>
/// Base of the wrappers around the player's owned things; each knows the player that owns it.
/// </summary>
public class IWrapClassBase
{
    public PlayerInfoBase player;

    public IWrapClassBase(PlayerInfoBase p)
    {
        player = p;
    }

    public virtual uint GetPrice()
    {
        return 0;
    }
}
