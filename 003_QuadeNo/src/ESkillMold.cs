/// <summary>
/// Skill molds (the skill table's mold column). The code names no member: the value's text is
/// the language key of the mold's name.
/// </summary>
public enum ESkillMold
{
}
