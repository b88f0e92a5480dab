/// <summary>
/// Messages of the 91 platform login.
/// </summary>
public enum ELogin91PCMsg
{
    Account_Switch,
}
