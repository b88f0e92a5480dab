/// <summary>
/// Plain schedule fields: type, start hour and minute, duration and interval.
/// </summary>
public class WrestSlotTimeTemplate
{
    public uint m_type;

    public uint beginHour;

    public uint beginMinute;

    public uint lastTime;

    public uint intervalTime;
}
