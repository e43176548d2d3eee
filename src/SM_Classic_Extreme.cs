/*
 * Builds a fixed spawn schedule and passes it to the SpawnManager base. At tick 0 it queues music,
 * a plasma request, a hero position and a random-position enemy. Four passes follow, each placing
 * one spawn per step; a chain of modulo tests picks the kind, and the first test that matches
 * wins. Step spacing is FACTEUR (25 ticks) for the first two passes, then drops to 13 and 8 ticks.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class SM_Classic_Extreme : SpawnManager
{
    private const int FACTEUR = 25;

    public SM_Classic_Extreme(GameData pGameData) : base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> lstSpawnRequest = new List<SpawnRequest>();

        modConst.Randomize(1);

        lstSpawnRequest.Add(modSpawn.musique(gd.dataMusic.MSC_AloneInTheAttic, 0, 60));
        lstSpawnRequest.Add(modSpawn.plasma(gd, 0));
        lstSpawnRequest.Add(new HeroPositionSpawnRequest(0, 13F, 12F));
        lstSpawnRequest.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        // Ticks per step; in the first two passes step i lands at i × 25, e.g. step 135 at tick
        // 3375.
        int numBase = FACTEUR;
        int i = 0;

        // Test order decides the kind: step 15 gets a shield, 31 a triC_Hard, and 105, a multiple
        // of both 15 and 7, gets a shield.
        for (i = 1; i <= 135; i++)
        {
            if (i % 15 == 0)
            {
                lstSpawnRequest.Add(modSpawn.shield(gd, i * numBase));
            }
            else if (i % (31) == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, i * numBase));
            }
            else if (i % 7 == 0)
            {
                lstSpawnRequest.Add(modSpawn.oeil(gd, i * numBase));
            }
            else if (i % 4 == 0)
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, i * numBase));
            }
            else
            {
                lstSpawnRequest.Add(modSpawn.libelule_Hard(gd, i * numBase));
            }
        }

        i++;
        // The laser is queued at step 100's tick, 2500, which falls inside the first pass.
        lstSpawnRequest.Add(modSpawn.laser(gd, 100 * numBase));

        for (i = 136; i <= 260; i++)
        {

            if (i % 13 == 0)
            {
                lstSpawnRequest.Add(modSpawn.rndPOWCoeurShield(gd, i * numBase));
            }
            else if (i % (31) == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, i * numBase));
            }
            else if (i % 3 == 0)
            {
                lstSpawnRequest.Add(modSpawn.oeil(gd, i * numBase));
            }
            else if (i % 2 == 0)
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, i * numBase));
            }
            else
            {
                lstSpawnRequest.Add(modSpawn.libelule_Hard(gd, i * numBase));
            }
        }
        i++;
        // i is 262 after the loop and the increment, so the third pass starts at tick 6550, 50
        // ticks after step 260.
        int currentTickNum = i * numBase;
        numBase -= 12;
        // 62 + 63 × 1.0F is compared as a float, so i runs 0 through 125, at 25 − 12 = 13 ticks
        // apart.
        for (i = 0; i <= 62 + 63 * 1.0F; i++)
        {
            if (i % 11 == 0)
            {
                lstSpawnRequest.Add(modSpawn.rndPOWCoeurShield(gd, currentTickNum + i * numBase));
            }
            else if (i % 16 == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, currentTickNum + i * numBase));
            }
            else if (i % 3 == 0)
            {
                lstSpawnRequest.Add(modSpawn.oeil(gd, currentTickNum + i * numBase));
            }
            else
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, currentTickNum + i * numBase));
            }
        }
        // i is 126 after the loop, so the last pass starts at 6550 + 126 × 13 = 8188, with 8-tick
        // spacing.
        currentTickNum += i * numBase;
        numBase -= 5;

        // The last pass has 151 steps and ends at tick 8188 + 150 × 8 = 9388.
        for (i = 0; i <= 150; i++)
        {
            if (i % 11 == 0)
            {
                lstSpawnRequest.Add(modSpawn.rndPOWCoeurShield(gd, currentTickNum + i * numBase));
            }
            else if ((i % 16) == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, currentTickNum + i * numBase));
            }
            else if (i % 3 == 0)
            {
                lstSpawnRequest.Add(modSpawn.oeil(gd, currentTickNum + i * numBase));
            }
            else
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, currentTickNum + i * numBase));
            }
        }

        return lstSpawnRequest;
    }


}
