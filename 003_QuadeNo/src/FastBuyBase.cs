/// <summary>
/// The price of one quick buy of a kind, from a number of buys made today on.
/// </summary>
public class FastBuyBase
{
    public uint type;
    public uint times;
    public uint consumptionId;
    public uint val;
}
