/*
 * Builds the spawn list for the extreme snake boss level, with every request at tick 0. The list
 * holds music, the totoGun request, a sun enemy at a random position, the hero placed at (12, 13)
 * and the big snake at (15, 5).
 */
using ZombieGame;
using System.Collections.Generic;

public class SM_BossSnake_Extreme : SpawnManager
{
    public SM_BossSnake_Extreme(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }
    static private List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> lst = new List<SpawnRequest>();
        modConst.Randomize(1);
        lst.Add(modSpawn.musique(gd.dataMusic.MSC_IsTroll, 0, 100));
        lst.Add(modSpawn.totoGun(gd, 0));

        lst.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        lst.Add(new HeroPositionSpawnRequest(0, 12, 13));
        lst.Add(new PrecisePositionEnnemySpawnRequest(0, gd.dataEnns.getEnnDescBigSnake_Extreme, 15, 5, Orientation.Radial,0));
       
                
        return lst;
    }


}
