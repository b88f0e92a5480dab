using data;

/// <summary>
/// A form book the player owns.
/// </summary>
public class WrapFormBook : IWrapClassBase
{
    public PBFormBook formBook;

    public WrapFormBook(PlayerInfoBase p)
        : base(p)
    {
    }
}
