/*
 * Builds a spawn list of three phases in which each slot k is due at k * 20. Every slot adds
 * exactly one group, chosen by a modulo chain where the first match wins and poisson is the
 * default.
 */
using System.Collections.Generic;

public class SM_ClassicFish_Extreme : SpawnManager
{
    /// <summary>
    /// Serves both as the time multiplier and, in the second phase, as a divisor.
    /// </summary>
    private const int FACTEUR = 20;

	public SM_ClassicFish_Extreme(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
	{
	}

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        modConst.Randomize(1);

        l.Add(modSpawn.musique(gd.dataMusic.MSC_Summerfd, 0, 60));

        l.Add(modSpawn.plasma(gd, 0));

        l.Add(new HeroPositionSpawnRequest(0, 13f, 12f));


        l.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        int k;

        // Slots 2 to 100 give times 40 to 2000. k = 50 and k = 100 pick the shield wave before any
        // later test is checked.
        for (k = 2; k <= 100; k++)
        {
            if (k % 25 == 0)
                l.Add(modSpawn.rndPOWShieldWave(gd, k * FACTEUR));
            else if (k % 71 == 0)
                l.Add(modSpawn.triC_Hard(gd, k * FACTEUR));
            else if (k % 26 == 0)
                l.Add(modSpawn.canon(gd, k * FACTEUR));
            else
                l.Add(modSpawn.poisson(gd, k * FACTEUR));
        }
        k++;
        for (k = 101; k <= 200; k++)
        {
            // Every 20th slot, such as k = 120 at time 2400, takes the heart shield wave.
            if (k % FACTEUR == 0)
                l.Add(modSpawn.rndPOWCoeurShieldWave(gd, k * FACTEUR));
            else if (k % 61 == 0)
                l.Add(modSpawn.triC_Hard(gd, k * FACTEUR));
            else if (k % 21 == 0)
                l.Add(modSpawn.oeil(gd, k * FACTEUR));
            else if (k % 26 == 0)
                l.Add(modSpawn.canon(gd, k * FACTEUR));
            else
                l.Add(modSpawn.poisson(gd, k * FACTEUR));
        }
        // Slots 201 to 350 span times 4020 to 7000. k = 204 is a multiple of 51 but not of 15, so
        // it gives triC_Hard.
        for (k = 201; k <= 350; k++)
        {
            if (k % 15 == 0)
                l.Add(modSpawn.rndPOWCoeurShieldWave(gd, k * FACTEUR));
            else if (k % 51 == 0)
                l.Add(modSpawn.triC_Hard(gd, k * FACTEUR));
            else if (k % 16 == 0)
                l.Add(modSpawn.oeil(gd, k * FACTEUR));
            else if (k % 11 == 0)
                l.Add(modSpawn.canon(gd, k * FACTEUR));
            else
                l.Add(modSpawn.poisson(gd, k * FACTEUR));
        }

        
        return l;
    }
}
