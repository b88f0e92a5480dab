/*
 * Plain record of five unsigned fields, with no methods.
 */
using Mono.Data.Sqlite;

public class WarriorUpgradeStarTemplate
{
    public uint level;
    public uint quality;
    public uint itemConsum;
    public uint coinConsum;
    public uint soulConsum;
}
