/// <summary>
/// Item types of a karma's object, as PlayerWarriorSubYuanFen reads them: 10 an equip worn, 20 a
/// skill, 30 a warrior.
/// </summary>
public enum EItemSubClass
{
    Equip = 10,
    Skill = 20,
    Warrior = 30,
    Spells = 50,
}
