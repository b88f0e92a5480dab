/// <summary>
/// Voice chat channels of the platform SDK.
/// </summary>
public enum ENChatChannel
{
    Bulliten,
    Private,
    Union,
}
