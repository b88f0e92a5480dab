/// <summary>
/// How a warrior looks and sounds in a fight: its animation prefab, attack effect and sounds, and its picture.
/// </summary>
public class FightAnimaBase
{
    public uint m_ID;
    public uint m_Job;
    public uint m_Gender;
    public uint m_WarriorType;
    public string m_PrefabPath;
    public string m_AttackEffect;
    public string m_AttackClip;
    public string m_AttackedClip;
    public string m_BorthClip;
    public string m_ImageAtlasPath;
    public string m_ImageSpriteName;
}
