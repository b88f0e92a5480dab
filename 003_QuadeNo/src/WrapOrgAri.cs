using data;

/// <summary>
/// An organism air the player owns.
/// </summary>
public class WrapOrgAri : IWrapClassBase
{
    public PBOrgAir orgAir;

    public WrapOrgAri(PlayerInfoBase p)
        : base(p)
    {
    }
}
