/// <summary>
/// A role value (属性ID) that recovers by an amount at a time of day.
/// </summary>
public class TimingVarSettingsBase
{
    public uint Id;
    public HourAndMinute timeStamp = new HourAndMinute();
    public uint recoverVal;
}
