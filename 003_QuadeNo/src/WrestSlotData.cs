using data;

/// <summary>
/// The wrest slot entry of the adventure board. It is open while one of its contest times runs.
/// </summary>
public class WrestSlotData : IAdventureDataBase
{
    /// <summary>
    /// Kind of contest in the wrest slot time table.
    /// </summary>
    public uint wrestSlotType;

    public WrestSlotData()
    {
        type = EAdventureType.WrestSlot;
    }

    public override bool IsOpen()
    {
        if (!Enable())
        {
            return false;
        }
        WrestSlotTimeConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlotTime) as WrestSlotTimeConfig;
        return config.CheckIsOpen(wrestSlotType);
    }
}
