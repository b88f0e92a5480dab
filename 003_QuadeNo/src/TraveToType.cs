/// <summary>
/// Where a go-to button leads: to an equip slot or to a skill.
/// </summary>
public enum TraveToType
{
    TTT_Equip,
    TTT_Skill,
}
