using System.Collections.Generic;

/// <summary>
/// Train boss level, Master: music, one plasma pick-up, hero at 13,12 and the extreme train, all
/// at tick 0.
/// </summary>
public class SM_BossTrain_Extreme : SpawnManager
{
    public SM_BossTrain_Extreme(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        // Fixed seed so the random positions are the same on every run and replay.
        modConst.Randomize(1);

        l.Add(modSpawn.musique(gd.dataMusic.MSC_Autumnfd_lofi, 0, 60));
        l.Add(modSpawn.plasma(gd, 0));

        l.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescTrain_Extreme(gd)));

        return l;
    }
}
