/// <summary>
/// Skill mold of the recommended skills; it leads the recommend key, followed by the second part.
/// </summary>
public enum EM_SkillSubType
{
    SKILLSUBTYPE_NEX = 5,
}
