using data;

/// <summary>
/// The banquet entry of the adventure board: at set times of the day the player may eat for
/// stamina. It is open when the latest of those times has come since the player last ate.
/// </summary>
public class BaiJiaYanDataBase : IAdventureDataBase
{
    public BaiJiaYanDataBase()
    {
        type = EAdventureType.BaiJiaYan;
    }

    public override bool IsOpen()
    {
        if (!Enable())
        {
            return false;
        }
        return BaiJiaYanBase.CanEat();
    }
}
