/// <summary>
/// Settings for the giant snake boss: how often its tail shoots, how often a body segment spawns a
/// little snake, and the little snake it spawns.
/// </summary>
public class BigSnakeAIDescription : AIDescription
{
    /// <summary>
    /// Ticks between little snake spawns; BigSnakeAI spawns when Tick is a multiple of it.
    /// </summary>
    public int m_timeBetweenSpawn;
    /// <summary>
    /// Ticks between tail shots; BigSnakeAI shoots when Tick is a multiple of it.
    /// </summary>
    public int m_timeBetweenShoot;
    public EnnemyDescription m_ennDescLittleSnake;

    public BigSnakeAIDescription(int pTimeBetweenSpawn, int pTimeBetweenShoot, EnnemyDescription pEnnDescLittleSnake)
    {
        m_timeBetweenSpawn = pTimeBetweenSpawn;
        m_timeBetweenShoot = pTimeBetweenShoot;
        m_ennDescLittleSnake = pEnnDescLittleSnake;
    }

    /// <summary>
    /// Each call builds a new BigSnakeAI bound to the given enemy and to this description.
    /// </summary>
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new BigSnakeAI(pGameData, pEnn, this);
    }
}
