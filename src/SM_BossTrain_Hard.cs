/*
 * Builds the spawn list for the hard boss train: after calling modConst.Randomize with 1, it
 * queues music, a plasma spawn, the hero's start position and one train enemy at a random
 * position, all at tick 0.
 */
using System.Collections.Generic;

public class SM_BossTrain_Hard : SpawnManager
{
    public SM_BossTrain_Hard(GameData pGameData) :
        base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> results = new List<SpawnRequest>();

        modConst.Randomize(1);
        results.Add(modSpawn.musique(gd.dataMusic.MSC_Autumnfd_lofi, 0L, 60));
        results.Add(modSpawn.plasma(gd, 0));
        results.Add(new HeroPositionSpawnRequest(0, 13, 12));

        results.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescTrain_Hard(gd)));
        return results;
    }
}
