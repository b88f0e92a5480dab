using data;

/// <summary>
/// A words item the player owns.
/// </summary>
public class WrapWords : IWrapClassBase
{
    public PBWords words;

    public WrapWords(PlayerInfoBase p)
        : base(p)
    {
    }
}
