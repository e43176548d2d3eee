/*
 * Builds a six-phase atom schedule. At tick 0 it queues a Soleil enemy, music, plasma and the hero
 * position. Each phase then has 101 steps, with spacing shrinking through 26, 25, 23, 21, 19 and
 * 17 ticks. Each step adds one atom, a second atom on multiples of 3, and at most one extra spawn
 * from an else-if chain.
 */
using System.Collections.Generic;

public class SM_Atomic_Medium : SpawnManager
{
    const float FACTEUR = 1.8f;
    public SM_Atomic_Medium(GameData pGameData) :
        base(pGameData, getSpawnList(pGameData)) { }

    static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l_list = new List<SpawnRequest>();
        modConst.Randomize(1);

        l_list.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        l_list.Add(modSpawn.musique(gd.dataMusic.MSC_Nose1SpecialVersion, 0, 50));

        l_list.Add(modSpawn.plasma(gd, 0));

        l_list.Add(new HeroPositionSpawnRequest(0, 13, 12));

        int decallage;

        // Phase one spans ticks 0..2600. Steps 0, 38 and 76 get triC_Hard, steps 25, 50, 75 and
        // 100 a canon, and steps 49 and 98 a wave.
        for (long t = 0; t <= 100; t++)
        {
            // On s'execute tous les 26, en commencant directement au départ
            decallage = 26;

            l_list.Add(modSpawn.atom(gd, t * decallage));

            if (t % 3 == 0) { l_list.Add(modSpawn.atom(gd, t * decallage)); }

            if (t % 38 == 0) { l_list.Add(modSpawn.triC_Hard(gd, t * decallage)); }

            else if (t % 25 == 0) { l_list.Add(modSpawn.canon(gd, t * decallage)); }

            else if (t % 49 == 0) { l_list.Add(modSpawn.wave(gd, t * decallage)); }
        }

        // T holds each phase's start tick and advances by 100 steps of the previous spacing. The
        // last step of one phase therefore shares a tick with the first of the next: 2600, 5100,
        // 7400, 9500 and 11400.
        long T = 100 * 26;

        for (long t = 0; t <= 100; t++)
        {
            long ticks = T + t * 25;

            if (t % 3 == 0) { l_list.Add(modSpawn.atom(gd, ticks)); }

            l_list.Add(modSpawn.atom(gd, ticks));

            // From phase two on, steps 49 and 98 call rndPOWCoeurWave instead of wave.
            if (t % 38 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 25 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 49 == 0) { l_list.Add(modSpawn.rndPOWCoeurWave(gd, ticks)); }
        }

        T += 100 * 25;

        for (long t = 0; t <= 100; t++)
        {
            long ticks = T + t * 23;

            if (t % 3 == 0) { l_list.Add(modSpawn.atom(gd, ticks)); }

            l_list.Add(modSpawn.atom(gd, ticks));

            // Phase three (ticks 5100..7400) has no triC_Hard test, so step 0 gets a canon and
            // steps 38 and 76 get no extra spawn.
            if (t % 25 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 49 == 0) { l_list.Add(modSpawn.rndPOWCoeurWave(gd, ticks)); }
        }

        T += 100 * 23;

        for (long t = 0; t <= 100; t++)
        {
            long ticks = T + t * 21;

            if (t % 3 == 0) { l_list.Add(modSpawn.atom(gd, ticks)); }

            l_list.Add(modSpawn.atom(gd, ticks));

            if (t % 38 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 25 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 49 == 0) { l_list.Add(modSpawn.rndPOWCoeurWave(gd, ticks)); }
        }

        T += 100 * 21;

        for (long t = 0; t <= 100; t++)
        {
            long ticks = T + t * 19;

            if (t % 3 == 0) { l_list.Add(modSpawn.atom(gd, ticks)); }

            l_list.Add(modSpawn.atom(gd, ticks));

            if (t % 38 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 25 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 49 == 0) { l_list.Add(modSpawn.rndPOWCoeurWave(gd, ticks)); }
        }

        T += 100 * 19;

        for (long t = 0; t <= 100; t++)
        {
            // The last phase covers ticks 11400..13100 at 17 ticks per step.
            long ticks = T + t * 17;

            if (t % 3 == 0) { l_list.Add(modSpawn.atom(gd, ticks)); }

            l_list.Add(modSpawn.atom(gd, ticks));

            if (t % 38 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 25 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 49 == 0) { l_list.Add(modSpawn.rndPOWCoeurWave(gd, ticks)); }
        }

        return l_list;
    }
}
