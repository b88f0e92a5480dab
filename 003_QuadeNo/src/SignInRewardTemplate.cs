/// <summary>
/// The online reward after the n-th anecdote read: the wait before it and the coins it gives.
/// </summary>
public class SignInRewardTemplate
{
    public uint index;
    public uint m_CD;
    public uint m_Coin;
}
