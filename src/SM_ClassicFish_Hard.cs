/*
 * Schedules a fish level. Tick 0 holds music, plasma, the hero position and a Soleil enemy. After
 * that, one spawn comes every 30 ticks from step 2 to step 300 across three phases, each step
 * taking the first matching rule and defaulting to a poisson. A laser is added at tick 6000.
 */
using System.Collections.Generic;

public class SM_ClassicFish_Hard : SpawnManager
{
    const int FACTEUR = 30;


    public SM_ClassicFish_Hard(GameData pGameData) :
        base(pGameData, getSpawnList(pGameData)) { }

    static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l_list = new List<SpawnRequest>();
        modConst.Randomize(1);

        l_list.Add(modSpawn.musique(gd.dataMusic.MSC_Summerfd, 0, 60));

        l_list.Add(modSpawn.plasma(gd, 0));

        l_list.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l_list.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        int frequenceSpawn = FACTEUR;

        long t = 0;

        t = 2;

        // Steps 2..100 cover ticks 60..3000. Multiples of 25 give a shield/wave power-up, 71 a
        // triC_Hard, and 26, 52 and 78 a canon.
        for (; t <= 100; t++)
        {
            if (t % 25 == 0) { l_list.Add(modSpawn.rndPOWShieldWave(gd, t * frequenceSpawn)); }

            else if (t % 71 == 0) { l_list.Add(modSpawn.triC_Hard(gd, t * frequenceSpawn)); }

            else if (t % 26 == 0) { l_list.Add(modSpawn.canon(gd, t * frequenceSpawn)); }

            else { l_list.Add(modSpawn.poisson(gd, t * frequenceSpawn)); }
        }

        t++;

        t = 101;

        // Ticks 3030..6000, where order matters: step 182 fails the 20, 61 and 21 tests and
        // becomes a canon.
        for (; t <= 200; t++)
        {
            if (t % 20 == 0) { l_list.Add(modSpawn.rndPOWCoeurShieldWave(gd, t * frequenceSpawn)); }

            else if (t % 61 == 0) { l_list.Add(modSpawn.triC_Hard(gd, t * frequenceSpawn)); }

            else if (t % 21 == 0) { l_list.Add(modSpawn.oeil(gd, t * frequenceSpawn)); }

            else if (t % 26 == 0) { l_list.Add(modSpawn.canon(gd, t * frequenceSpawn)); }

            else { l_list.Add(modSpawn.poisson(gd, t * frequenceSpawn)); }
        }

        t++;

        // This shares tick 6000 with step 200 of the previous loop.
        l_list.Add(modSpawn.laser(gd, 200 * frequenceSpawn));
        t = 201;

        for (; t <= 300; t++)
        {
            // Ticks 6030..9000 use denser oeil and canon rules, and steps 204 and 255 give
            // triC_Hard.
            if (t % 15 == 0) { l_list.Add(modSpawn.rndPOWCoeurShieldWave(gd, t * frequenceSpawn)); }

            else if (t % 51 == 0) { l_list.Add(modSpawn.triC_Hard(gd, t * frequenceSpawn)); }

            else if (t % 16 == 0) { l_list.Add(modSpawn.oeil(gd, t * frequenceSpawn)); }

            else if (t % 11 == 0) { l_list.Add(modSpawn.canon(gd, t * frequenceSpawn)); }

            else { l_list.Add(modSpawn.poisson(gd, t * frequenceSpawn)); }
        }

        return l_list;
    }

}
