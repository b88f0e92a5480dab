/// <summary>
/// Skill molds recommended as a whole: 1 back row, 2 close combat, 6 close combat.
/// </summary>
public enum SkillGroupType
{
    groupFrontSkill = 1,
    groupBackSkill1 = 2,
    groupBackSkill = 6,
}
