/*
 * Builds the extreme spider level spawn list. After music, plasma, the hero position, a sun enemy
 * and an eye, all at 0, it fills slots i = 2 to 375, each scheduled at i*22. These slots fall into
 * five bands of about 75. In each band the first matching modulo test picks the spawn, with little
 * spiders as the fallback. Later bands use smaller divisors, so eyes and cannons become more
 * frequent. A laser is added at 225*22.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

public class SM_ClassicSpider_Extreme : SpawnManager
{
    public SM_ClassicSpider_Extreme(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l_SpawnList = new List<SpawnRequest>();

        modConst.Randomize(1);

        l_SpawnList.Add(modSpawn.musique(gd.dataMusic.MSC_Memories, 0, 70));

        l_SpawnList.Add(modSpawn.plasma(gd, 0));

        l_SpawnList.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l_SpawnList.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        // The local spacing of 22 sets the timing; slot 75, for example, is at 1650.
        int facteur = 22;
        l_SpawnList.Add(modSpawn.oeil(gd, 0 * facteur));

        for (int i = 2; i <= 75; i++)
        {

            // In the first band, slots 25, 50 and 75 get a shield wave, slots 15, 30, 45 and 60
            // get a cannon, and the rest get little spiders.
            if (i % 25 == 0)
            {
                l_SpawnList.Add(modSpawn.rndPOWShieldWave(gd, i * facteur));
            }
            else if (i % 15 == 0)
            {
                l_SpawnList.Add(modSpawn.canon(gd, i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.littleSpider(gd, i * facteur));
            }
        }

        for (int i = 76; i <= 150; i++)
        {

            // Tests run in order, so slot 150, which is divisible by 25, 15 and 10, gets the
            // power-up wave; slot 90 gets an eye and slot 80 a cannon.
            if (i % 25 == 0)
            {
                l_SpawnList.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * facteur));
            }
            else if (i % 15 == 0)
            {
                l_SpawnList.Add(modSpawn.oeil(gd, i * facteur));
            }
            else if (i % 10 == 0)
            {
                l_SpawnList.Add(modSpawn.canon(gd, i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.littleSpider(gd, i * facteur));
            }
        }

        for (int i = 151; i <= 225; i++)
        {
            if (i % 25 == 0)
            {
                l_SpawnList.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * facteur));
            }
            else if (i % 7 == 0)
            {
                l_SpawnList.Add(modSpawn.oeil(gd, i * facteur));
            }
            else if (i % 4 == 0)
            {
                l_SpawnList.Add(modSpawn.canon(gd, i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.littleSpider(gd, i * facteur));
            }
        }
        // The laser lands at 4950, the same time as slot 225's power-up wave.
        l_SpawnList.Add(modSpawn.laser(gd, 225 * facteur));

        for (int i = 226; i <= 300; i++)
        {
            if (i % 25 == 0)
            {
                l_SpawnList.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * facteur));
            }
            else if (i % 5 == 0)
            {
                l_SpawnList.Add(modSpawn.oeil(gd, i * facteur));
            }
            else if (i % 6 == 0)
            {
                l_SpawnList.Add(modSpawn.canon(gd, i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.littleSpider(gd, i * facteur));
            }
        }
        for (int i = 301; i <= 375; i++)
        {
            if (i % 25 == 0)
            {
                l_SpawnList.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * facteur));
            }
            else if (i % 3 == 0)
            {
                l_SpawnList.Add(modSpawn.oeil(gd, i * facteur));
            }
            else if (i % 2 == 0)
            {
                l_SpawnList.Add(modSpawn.canon(gd, i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.littleSpider(gd, i * facteur));
            }
        }


        return l_SpawnList;
    }
}
