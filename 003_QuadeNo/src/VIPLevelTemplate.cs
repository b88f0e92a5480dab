/// <summary>
/// Plain pair of a VIP level and its needed-money amount.
/// </summary>
public class VIPLevelTemplate
{
	public uint m_VIPLevel;
	public uint m_NeedMoney;
}
