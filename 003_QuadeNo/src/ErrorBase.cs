/// <summary>
/// The text shown for a server error code.
/// </summary>
public class ErrorBase
{
    public uint id;
    public string stringId;
}
