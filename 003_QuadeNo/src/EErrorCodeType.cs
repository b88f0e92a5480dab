/// <summary>
/// Error codes the client raises itself; ErrorCodeController answers 3 with the recharge screen.
/// </summary>
public enum EErrorCodeType
{
    GOD_NOT_ENOUGH = 3,
}
