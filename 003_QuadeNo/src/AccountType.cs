/// <summary>
/// Account kinds reported to the analytics account.
/// </summary>
public enum AccountType
{
    TYPE1,
    TYPE2,
    TYPE3,
    TYPE4,
    TYPE5,
    TYPE6,
    ND91,
}
