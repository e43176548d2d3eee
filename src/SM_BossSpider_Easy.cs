using ZombieGame;
using System.Collections.Generic;

/// <summary>
/// Boss level, easiest: the same set-up as Medium with the easy big spider.
/// </summary>
public class SM_BossSpider_Easy : SpawnManager
{
    public SM_BossSpider_Easy(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        // Fixed seed so any random choices repeat identically each run.
        modConst.Randomize(1);

        l.Add(modSpawn.musique(gd.dataMusic.MSC_Odyssey, 0, 100));
        l.Add(modSpawn.totoGun(gd, 0));

        l.Add(new HeroPositionSpawnRequest(0, 9, 18));

        EnnemyDescription ennDesc = EnnemiDescriptionFactory.CreerEnnDescBigSpider_Easy(gd);

        l.Add(new PrecisePositionEnnemySpawnRequest(0, ennDesc, 7, 8, Orientation.Up, 0));

        return l;
    }
}
