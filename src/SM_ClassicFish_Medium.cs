using System.Collections.Generic;

/// <summary>
/// Medium fish level: three blocks of steps 45 ticks apart (FACTEUR), from tick 90 to tick 9000,
/// denser than Easy (75) and sparser than Hard (30). The laser comes at tick 6300.
/// </summary>
public class SM_ClassicFish_Medium : SpawnManager
{
    private const int FACTEUR = 45;

    public SM_ClassicFish_Medium(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        // Fixed seed so the random power-up choices are the same every run.
        modConst.Randomize(1);

        l.Add(modSpawn.musique(gd.dataMusic.MSC_Summerfd, 0, 60));
        l.Add(modSpawn.plasma(gd, 0));

        l.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        int i;

        // Ticks 90 to 3150. The first matching test wins, so i = 50 gives a power-up.
        for (i = 2; i <= 70; i++)
        {
            if (i % 25 == 0) l.Add(modSpawn.rndPOWShieldWave(gd, i * FACTEUR));
            else if (i % 48 == 0) l.Add(modSpawn.triC_Easy(gd, i * FACTEUR));
            else if ((i + 18) % 26 == 0) l.Add(modSpawn.canon(gd, i * FACTEUR));
            else l.Add(modSpawn.poisson(gd, i * FACTEUR));
        }

        // Ticks 3195 to 6300; the eyes come in from here.
        for (i = 71; i <= 140; i++)
        {
            if (i % 20 == 0) l.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * FACTEUR));
            else if (i % 61 == 0) l.Add(modSpawn.triC_Hard(gd, i * FACTEUR));
            else if ((i + 8) % 21 == 0) l.Add(modSpawn.oeil(gd, i * FACTEUR));
            else if (i % 26 == 0) l.Add(modSpawn.canon(gd, i * FACTEUR));
            else l.Add(modSpawn.poisson(gd, i * FACTEUR));
        }

        // The laser comes at the last step of the second block.
        l.Add(modSpawn.laser(gd, 140 * FACTEUR));

        // Ticks 6345 to 9000.
        for (i = 141; i <= 200; i++)
        {
            if (i % 15 == 0) l.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * FACTEUR));
            else if (i % 51 == 0) l.Add(modSpawn.triC_Hard(gd, i * FACTEUR));
            else if (i % 13 == 0) l.Add(modSpawn.oeil(gd, i * FACTEUR));
            else if (i % 11 == 0) l.Add(modSpawn.canon(gd, i * FACTEUR));
            else l.Add(modSpawn.poisson(gd, i * FACTEUR));
        }

        return l;
    }
}
