/*
 * Builds a boss level whose whole spawn list is due at time 0: music, a totoGun spawn, a Soleil
 * enemy, the hero position and one snake enemy.
 */
using ZombieGame;
using System.Collections.Generic;

public class SM_BossSnake_Medium : SpawnManager
{
	public SM_BossSnake_Medium(GameData pGameData)
		: base(pGameData, getSpawnList(pGameData))
	{
	}

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        modConst.Randomize(1);

        l.Add(modSpawn.musique(gd.dataMusic.MSC_IsTroll,0, 100));

        l.Add(modSpawn.totoGun(gd, 0));

        l.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        l.Add(new HeroPositionSpawnRequest(0, 12, 13));

        // The snake is placed at 15, 5 with radial orientation.
        l.Add(new PrecisePositionEnnemySpawnRequest(0, gd.dataEnns.getEnnDescBigSnake_Medium, 15, 5, Orientation.Radial,0));

        return l;
    }
}
