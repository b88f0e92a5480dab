/// <summary>
/// A time of day to the minute.
/// </summary>
public class HourAndMinute
{
    public uint hour;
    public uint minute;
}
