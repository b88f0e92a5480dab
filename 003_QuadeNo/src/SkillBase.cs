/// <summary>
/// One skill row: kind, the powers its damage is drawn from, its growth and price, and its effects.
/// </summary>
public class SkillBase
{
    public uint id;
    public uint skillType;          // 0 hurt, 1 adds to a property
    public uint skillMold;          // tab the skill is listed under in the skill bag
    public uint attackType;
    public uint outPowerRate;
    public uint innerPowerRate;
    public uint qinggongRate;
    public uint hurtRatio;
    public uint cittaType;          // property added, an EWarriorIntProps value
    public uint cittaValType;       // 0 plain value, else a percent in units of Consts.PERCENT_BASE
    public uint primiVal;
    public uint growRatio;
    public uint priceBase;
    public uint priceGrowth;
    public uint randomMaxVal;
    public uint skillRate;
    public uint statuRate;
    public string attackEffect;
    public string attackedEffect;
}
