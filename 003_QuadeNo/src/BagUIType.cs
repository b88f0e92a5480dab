/// <summary>
/// The kinds of bag screen (looking at, or installing into a slot) and the kinds of cell they show; the number is the screen type of the bag screen table.
/// </summary>
public enum BagUIType
{
    None,
    WarriorCheck,
    EquipCheck,
    SkillCheck,
    Package,
    WarriorInstall,
    EquipInstallHat,
    EquipInstallClothes,
    EquipInstallOragment,
    EquipInstallShoes,
    EquipInstallWeapon,
    SkillInstall,
    GemInstall,
    EmptyItem,
    WarriorSoul,
    EquipFragment,
}
