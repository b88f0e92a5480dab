/// <summary>
/// The step the fight playback is at. FightController's Update runs the step that is set and
/// most steps set EFS_Waiting until an animation or effect calls back with the next one.
/// </summary>
public enum EFightState
{
	EFS_Waiting,
	EFS_NewSequence,
	EFS_FighterEntry,
	EFS_BeginTalk,
	EFS_NewRound,
	EFS_NewAttackPrimitive,
	EFS_ProccessShowSkillNameAndAttackEffect,
	EFS_ProccessShowAttackAnim,
	EFS_ProccessShowAttackedEffectAndLeftAttackeder,
	EFS_ProccessHurtBelance,
	EFS_ProccessReboundAndHemophagia,
	EFS_AttackPrimitiveOver,
	EFS_FightOver,
}
