/// <summary>
/// One gift pack: its price (a consumption id), what it holds (a loot id) and the price shown struck out.
/// </summary>
public class GiftTemplate
{
    public uint giftID;
    public uint type;
    public uint vipLevel;
    public uint consumptionID;
    public uint lootID;
    public uint origPrice;
}
