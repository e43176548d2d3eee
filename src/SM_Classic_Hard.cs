/*
 * Builds the hard classic level spawn list. After music, plasma, the hero position and a sun enemy
 * at 0, it adds four bands. The first two place slot i at i*35, for i = 1 to 100 and 101 to 200,
 * with a laser at 3500. The last two start from a computed base tick with spacings of 18 and then
 * 15, so spawns come faster. Those two bands drop the libelule fallback for cannons. In every band
 * the first matching modulo test wins.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

public class SM_Classic_Hard : SpawnManager
{
    private const int FACTEUR = 35;

    public SM_Classic_Hard(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l_SpawnList = new List<SpawnRequest>();

        modConst.Randomize(1);

        l_SpawnList.Add(modSpawn.musique(gd.dataMusic.MSC_AloneInTheAttic, 0, 60));

        l_SpawnList.Add(modSpawn.plasma(gd, 0));

        l_SpawnList.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l_SpawnList.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        int facteur = FACTEUR;
        int i;

        // 16 is tested before 31, 7 and 5, so slot 48 gets a shield and slot 80 a shield rather
        // than a cannon; slots 31, 62 and 93 get triC.
        for (i = 1; i <= 100; i++)
        {
            if (i % 16 == 0)
            {
                l_SpawnList.Add(modSpawn.shield(gd, i * facteur));
            }
            else if (i % 31 == 0)
            {
                l_SpawnList.Add(modSpawn.triC_Hard(gd, i * facteur));
            }
            else if (i % 7 == 0)
            {
                l_SpawnList.Add(modSpawn.oeil(gd, i * facteur));
            }
            else if (i % 5 == 0)
            {
                l_SpawnList.Add(modSpawn.canon(gd, i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.libelule_Hard(gd, i * facteur));
            }
        }
        // The laser shares time 3500 with slot 100, which gets a cannon because 100 is divisible
        // by 5 only.
        l_SpawnList.Add(modSpawn.laser(gd, 100 * facteur));

        // 13 is tested before 31 and 4, so slot 104 gets a power-up, while slot 124 (4*31, not
        // divisible by 13) gets triC rather than an eye.
        for (i = 101; i <= 200; i++)
        {
            if (i % 13 == 0)
            {
                l_SpawnList.Add(modSpawn.rndPOWCoeurShield(gd, i * facteur));
            }
            else if (i % 31 == 0)
            {
                l_SpawnList.Add(modSpawn.triC_Hard(gd, i * facteur));
            }
            else if (i % 4 == 0)
            {
                l_SpawnList.Add(modSpawn.oeil(gd, i * facteur));
            }
            else if (i % 3 == 0)
            {
                l_SpawnList.Add(modSpawn.canon(gd, i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.libelule_Hard(gd, i * facteur));
            }
        }
        // The loop leaves i at 201, so this makes 202 and the next base is 202*35 = 7070; the
        // spacing then drops to 18.
        i++;
        int vtick = i * facteur;
        facteur = facteur - 17;
        // Slots run from 7070 to 7070 + 100*18 = 8870. Slot 0 and slot 44 get power-ups by the 11
        // test, slot 48 gets triC, and other multiples of 4 get eyes.
        for (i = 0; i <= 100; i++)
        {
            if (i % 11 == 0)
            {
                l_SpawnList.Add(modSpawn.rndPOWCoeurShield(gd, vtick + i * facteur));
            }
            else if (i % 16 == 0)
            {
                l_SpawnList.Add(modSpawn.triC_Hard(gd, vtick + i * facteur));
            }
            else if (i % 4 == 0)
            {
                l_SpawnList.Add(modSpawn.oeil(gd, vtick + i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.canon(gd, vtick + i * facteur));
            }
        }
        // i ends at 101, so the base becomes 7070 + 101*18 = 8888, and the spacing drops to 15.
        vtick = vtick + i * facteur;
        facteur = facteur - 3;
        // Slots run from 8888 to 10388. 7 is tested first, so slot 21 gets a power-up although it
        // is also divisible by 3.
        for (i = 0; i <= 100; i++)
        {
            if (i % 7 == 0)
            {
                l_SpawnList.Add(modSpawn.rndPOWCoeurShield(gd, vtick + i * facteur));
            }
            else if (i % 16 == 0)
            {
                l_SpawnList.Add(modSpawn.triC_Hard(gd, vtick + i * facteur));
            }
            else if (i % 3 == 0)
            {
                l_SpawnList.Add(modSpawn.oeil(gd, vtick + i * facteur));
            }
            else
            {
                l_SpawnList.Add(modSpawn.canon(gd, vtick + i * facteur));
            }
        }

        return l_SpawnList;
    }
}
