using data;

/// <summary>
/// An equip the player owns; cardId is the template id of the warrior wearing it, 0 when it lies
/// in the bag.
/// </summary>
public class WrapEquip : IWrapClassBase
{
    public PBEquip equip;

    public uint cardId = 0;

    public WrapEquip(PlayerInfoBase p)
        : base(p)
    {
    }

    public override uint GetPrice()
    {
        return LuaCalcValue.CalcEquipPrice(this);
    }
}
