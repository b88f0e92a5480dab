/// <summary>
/// One role portrait: the job and gender it shows, the level it starts at and its pictures.
/// </summary>
public class RoleBase
{
    public uint id;
    public uint m_Job;
    public uint m_Gender;
    public uint level;
    public string iconAtlasPath;
    public string iconSpriteName;
    public string chooseRoleAtlasPath;
    public string chooseRoleSpriteName;
}
