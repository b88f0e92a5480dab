/// <summary>
/// Player behaviours that can change a price.
/// </summary>
public enum EPlayBehaviorType
{
    EPlayBehaviorType_ShopBuy,
}
