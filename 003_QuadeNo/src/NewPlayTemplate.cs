/// <summary>
/// A new way to play that opens at a hero level.
/// </summary>
public class NewPlayTemplate
{
    public uint level;
}
