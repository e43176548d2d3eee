/*
 * Builds the easy train boss spawn list. It calls modConst.Randomize(1), then adds four requests
 * all at 0: music, plasma, the hero placed at (13, 12), and a single train enemy at a random
 * position.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

public class SM_BossTrain_Easy : SpawnManager
{
    private const int FACTEUR = 35;

    public SM_BossTrain_Easy(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l_SpawnList = new List<SpawnRequest>();

        modConst.Randomize(1);

        l_SpawnList.Add(modSpawn.musique(gd.dataMusic.MSC_Autumnfd_lofi, 0, 60));

        l_SpawnList.Add(modSpawn.plasma(gd, 0));

        l_SpawnList.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l_SpawnList.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescTrain_Easy(gd)));
        

        return l_SpawnList;
    }
}
