/*
 * Builds a short spawn list for the boss stage, with every request at 0. The list adds music,
 * totoGun, one random-position enemy and the hero at (12,13), plus the big snake placed at (15,5)
 * with radial orientation and angle 0.
 */
using ZombieGame;
using System.Collections.Generic;

public class SM_BossSnake_Easy : SpawnManager
{
    public SM_BossSnake_Easy(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }

    static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> requests = new List<SpawnRequest>();

        modConst.Randomize(1);

        requests.Add(modSpawn.musique(gd.dataMusic.MSC_IsTroll, 0, 100));
        requests.Add(modSpawn.totoGun(gd, 0));
        requests.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        requests.Add(new HeroPositionSpawnRequest(0, 12, 13));
        requests.Add(new PrecisePositionEnnemySpawnRequest(0, gd.dataEnns.getEnnDescBigSnake_Easy, (float)15, (float)5, Orientation.Radial,(float)0.0));

        return requests;
    }
}
