/*
 * Builds a short boss schedule whose requests are all created with tick 0: music, a totoGun spawn,
 * one random-position enemy, the hero moved to (12, 13), and the hard big snake placed at (15, 5)
 * with radial orientation.
 */
using ZombieGame;
using System.Collections.Generic;

public class SM_BossSnake_Hard : SpawnManager
{
    public SM_BossSnake_Hard(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> toReturn;

        toReturn = new List<SpawnRequest>();

        modConst.Randomize(1);  // defini le seed

        toReturn.Add(modSpawn.musique(gd.dataMusic.MSC_IsTroll, 0, 100));
        toReturn.Add(modSpawn.totoGun(gd, 0));
        toReturn.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        toReturn.Add(new HeroPositionSpawnRequest(0, 12, 13));
        toReturn.Add(new PrecisePositionEnnemySpawnRequest(0, gd.dataEnns.getEnnDescBigSnake_Hard, 15, 5, Orientation.Radial, 0));

        return toReturn;
    }
}
