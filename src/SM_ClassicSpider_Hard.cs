/*
 * Schedules a little-spider level at 32 ticks per step. Tick 0 holds music, plasma, the hero
 * position, a Soleil enemy and an oeil. Five phases then run from step 2 to step 375, each step
 * adding one request from the first matching rule and defaulting to a little spider. The oeil and
 * canon moduli shrink phase by phase, and a laser is added at tick 7200.
 */
using System.Collections.Generic;

public class SM_ClassicSpider_Hard : SpawnManager
{


    public SM_ClassicSpider_Hard(GameData pGameData) :
        base(pGameData, getSpawnList(pGameData)) { }

    static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l_list = new List<SpawnRequest>();
        modConst.Randomize(1);

        l_list.Add(modSpawn.musique(gd.dataMusic.MSC_Memories, 0, 70));

        l_list.Add(modSpawn.plasma(gd, 0));

        l_list.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l_list.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        int frequenceSpawn = 32;

        l_list.Add(modSpawn.oeil(gd, 0));

        long t = 0;

        t = 2;

        // Steps 2..75 cover ticks 64..2400. Step 75 is a power-up rather than a canon because the
        // 25 test comes first.
        for (; t <= 75; t++)
        {
            if (t % 25 == 0) { l_list.Add(modSpawn.rndPOWShieldWave(gd, t * frequenceSpawn)); }

            else if (t % 15 == 0) { l_list.Add(modSpawn.canon(gd, t * frequenceSpawn)); }

            else { l_list.Add(modSpawn.littleSpider(gd, t * frequenceSpawn)); }
        }

        t++;

        t = 76;

        for (; t <= 150; t++)
        {
            if (t % 25 == 0) { l_list.Add(modSpawn.rndPOWCoeurShieldWave(gd, t * frequenceSpawn)); }

            else if (t % 15 == 0) { l_list.Add(modSpawn.oeil(gd, t * frequenceSpawn)); }

            else if (t % 10 == 0) { l_list.Add(modSpawn.canon(gd, t * frequenceSpawn)); }

            else { l_list.Add(modSpawn.littleSpider(gd, t * frequenceSpawn)); }
        }

        t = 151;

        // Ticks 4832..7200: step 175 is a power-up, 168 an oeil and 156 a canon.
        for (; t <= 225; t++)
        {
            if (t % 25 == 0) { l_list.Add(modSpawn.rndPOWCoeurShieldWave(gd, t * frequenceSpawn)); }

            else if (t % 7 == 0) { l_list.Add(modSpawn.oeil(gd, t * frequenceSpawn)); }

            else if (t % 4 == 0) { l_list.Add(modSpawn.canon(gd, t * frequenceSpawn)); }

            else { l_list.Add(modSpawn.littleSpider(gd, t * frequenceSpawn)); }
        }

        t++;
        t++;
        // This lands on the same tick as step 225 above.
        l_list.Add(modSpawn.laser(gd, 225 * frequenceSpawn));
        t = 226;

        // Ticks 7232..9600. Because the oeil test precedes the canon test, multiples of 30 such as
        // 240 become oeil, so a canon falls only on multiples of 6 that are not multiples of 5.
        for (; t <= 300; t++)
        {
            if (t % 25 == 0) { l_list.Add(modSpawn.rndPOWCoeurShieldWave(gd, t * frequenceSpawn)); }

            else if (t % 5 == 0) { l_list.Add(modSpawn.oeil(gd, t * frequenceSpawn)); }

            else if (t % 6 == 0) { l_list.Add(modSpawn.canon(gd, t * frequenceSpawn)); }

            else { l_list.Add(modSpawn.littleSpider(gd, t * frequenceSpawn)); }
        }

        t = 301;

        // Ticks 9632..12000: step 304 is a multiple of neither 25 nor 3, so it becomes a canon.
        for (; t <= 375; t++)
        {
            if (t % 25 == 0) { l_list.Add(modSpawn.rndPOWCoeurShieldWave(gd, t * frequenceSpawn)); }

            else if (t % 3 == 0) { l_list.Add(modSpawn.oeil(gd, t * frequenceSpawn)); }

            else if (t % 2 == 0) { l_list.Add(modSpawn.canon(gd, t * frequenceSpawn)); }

            else { l_list.Add(modSpawn.littleSpider(gd, t * frequenceSpawn)); }
        }

        return l_list;
    }

}
