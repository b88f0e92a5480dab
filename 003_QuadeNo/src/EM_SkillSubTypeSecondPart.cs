/// <summary>
/// Second part of a recommend key: what a property skill does.
/// </summary>
public enum EM_SkillSubTypeSecondPart
{
    SkillSubTypeSecondPart_PropertyBuff,
    SkillSubTypeSecondPart_Attack,
    SkillSubTypeSecondPart_Control,
    SkillSubTypeSecondPart_DeBuff,
    SkillSubTypeSecondPart_HardControl,
}
