/// <summary>
/// Kinds of notice shown for a message.
/// </summary>
public enum MessageTipType
{
    Gold,
}
