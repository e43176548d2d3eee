/*
 * Sets up a single-boss level with everything queued at tick 0: music, a totoGun, the hero at (9,
 * 18) and the medium big spider placed exactly at (7, 8) facing up.
 */
using ZombieGame;
using System.Collections.Generic;

public class SM_BossSpider_Medium : SpawnManager
{


    public SM_BossSpider_Medium(GameData pGameData) :
        base(pGameData, getSpawnList(pGameData)) { }

    static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l_list = new List<SpawnRequest>();
        modConst.Randomize(1);

        l_list.Add(modSpawn.musique(gd.dataMusic.MSC_Odyssey, 0, 100));

        l_list.Add(modSpawn.totoGun(gd, 0));

        l_list.Add(new HeroPositionSpawnRequest(0, 9, 18));

        EnnemyDescription pEnDesc = EnnemiDescriptionFactory.CreerEnnDescBigSpider_Medium(gd);

        l_list.Add(new PrecisePositionEnnemySpawnRequest(0, pEnDesc, 7f, 8f, Orientation.Up, 0));

        return l_list;
    }

}
