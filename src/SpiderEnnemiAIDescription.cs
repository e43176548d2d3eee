/// <summary>
/// Holds three tick intervals for a spider enemy, covering antenna shots, spider spawns and head
/// shots, all set by the constructor, and passes itself to each SpiderAI it creates.
/// </summary>
public class SpiderEnnemiAIDescription : AIDescription
{
    public int tickBetweenAntenneShoot = 8;
    public int tickBetweenSpiderSpawn = 30;
    public int tickBetweenHeadShoot = 3;

    public SpiderEnnemiAIDescription(int pTickBetweenAntenneShoot, int pTickBetweenSpiderSpawn, int pTickBetweenHeadShoot) 
        : base()
    {
        tickBetweenAntenneShoot = pTickBetweenAntenneShoot;
        tickBetweenSpiderSpawn = pTickBetweenSpiderSpawn;
        tickBetweenHeadShoot = pTickBetweenHeadShoot;
    }

    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new SpiderAI(pGameData, pEnn, this);
    }
}
