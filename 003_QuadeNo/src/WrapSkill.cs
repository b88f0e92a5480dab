using data;

/// <summary>
/// A skill the player owns; cardId is the template id of the warrior using it, 0 when it lies in
/// the bag. isGift marks a warrior's own inborn skill.
/// </summary>
public class WrapSkill : IWrapClassBase
{
    public PBSkill skill;

    public uint cardId = 0;

    public bool isGift = false;

    public WrapSkill(PlayerInfoBase p)
        : base(p)
    {
    }
}
