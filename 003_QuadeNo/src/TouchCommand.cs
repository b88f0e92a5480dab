/// <summary>
/// What a touch on the map does, sent from MapInputManager to the map's handler.
/// </summary>
public enum TouchCommand
{
    TouchBegin,
    Touching,
    TouchEnd,
}
