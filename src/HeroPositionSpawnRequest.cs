/// <summary>
/// A spawn request that, when its tick is reached, asks the hero to try to move to the fixed
/// coordinates given at construction.
/// </summary>
public class HeroPositionSpawnRequest : SpawnRequest
{
    private float m_x;
    private float m_y;

    public HeroPositionSpawnRequest(long pspawntick, float pX, float pY)
        : base(pspawntick)
    {
        m_x = pX;
        m_y = pY;
    }

    public override void Spawn(GameData pGameData)
    {
        pGameData.getHero.TryMove(m_x, m_y);
    }
}
