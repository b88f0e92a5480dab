using data;

/// <summary>
/// Holds a hero message (a player or another kind of figure on the map).
/// </summary>
public class WrapPBHero
{
    public PBHero m_hero;

    public WrapPBHero(PBHero hero)
    {
        m_hero = hero;
    }
}
