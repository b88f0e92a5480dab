/// <summary>
/// Voice chat channels of the platform SDK, numbered as the callers pass them: the fight's taunt
/// sends 2, the private chat 3, and a signature's voice is fetched with 1.
/// </summary>
public enum ENChatChannel
{
    Bulliten = 1,
    Private = 2,
    Union = 3,
}
