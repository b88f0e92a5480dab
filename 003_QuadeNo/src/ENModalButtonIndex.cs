/// <summary>
/// The button of a modal dialog that was clicked; a one-button dialog reports RIGHT.
/// </summary>
public enum ENModalButtonIndex
{
    CLOSE,
    LEFT,
    RIGHT,
}
