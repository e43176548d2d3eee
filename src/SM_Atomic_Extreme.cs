/*
 * Builds a fixed spawn schedule for a level and passes it to the SpawnManager base. At tick 0 it
 * queues a random-position enemy, music, a plasma request and a hero position at (13, 12). Six
 * waves then each place an atom on a steady beat, shortening from 14 to 6 ticks, with triC_Hard
 * and canon spawns at set steps. Heart spawns follow the running size of the list, not the step
 * index, and wave and laser requests appear once each.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class SM_Atomic_Extreme : SpawnManager
{
    private const float FACTEUR = 1.3F;

    public SM_Atomic_Extreme(GameData pGameData) : base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> lstSpawnRequest = new List<SpawnRequest>();

        modConst.Randomize(1);

        lstSpawnRequest.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        lstSpawnRequest.Add(modSpawn.musique(gd.dataMusic.MSC_Nose1SpecialVersion, 0, 50));

        lstSpawnRequest.Add(modSpawn.plasma(gd, 0));
        lstSpawnRequest.Add(new HeroPositionSpawnRequest(0, 13F, 12F));


        // Each loop runs i from 0 through numAtoms inclusive, so 151 atoms per wave; the last wave
        // has 751.
        int numAtoms = 150;
        int currentTickNum = 0;
        int spawnInterval = 14;
        for (int i = 0; i <= numAtoms; i++)
        {
            int currentSpawnRequestTick = (currentTickNum + i * spawnInterval);
            lstSpawnRequest.Add(modSpawn.atom(gd, currentSpawnRequestTick));

            // i = 0 passes the 38 test, so each wave opens with a triC_Hard beside its first atom.
            // Other multiples of 17 add a canon, e.g. i = 34 adds a canon and i = 38 a triC_Hard.
            if (i % 38 == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, currentSpawnRequestTick));
            }
            else if (i % 17 == 0)
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, currentSpawnRequestTick));
            }
        }

        // The next wave starts at the tick of this wave's last step, 150 × 14 = 2100. The last
        // atom here and the first of the next share that tick.
        currentTickNum += numAtoms * spawnInterval;
        spawnInterval = 12;
        for (int i = 0; i <= numAtoms; i++)
        {
            int currentSpawnRequestTick = (currentTickNum + i * spawnInterval);
            // i ranges up to 150, so only i = 76 passes, giving a single wave request at tick 2100
            // + 76 × 12 = 3012.
            if (i > 10 && i % (19 * 4) == 0)
            {
                lstSpawnRequest.Add(modSpawn.wave(gd, currentSpawnRequestTick));
            }

            else if (lstSpawnRequest.Count > 10 && lstSpawnRequest.Count % 130 == 0)
            {
                lstSpawnRequest.Add(modSpawn.coeur(gd, currentSpawnRequestTick));
            }

            lstSpawnRequest.Add(modSpawn.atom(gd, currentSpawnRequestTick));

            if (i % 38 == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, currentSpawnRequestTick));
            }
            else if (i % 17 == 0)
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, currentSpawnRequestTick));
            }
        }

        currentTickNum += numAtoms * spawnInterval;
        spawnInterval = 11;
        for (int i = 0; i <= numAtoms; i++)
        {
            int currentSpawnRequestTick = (currentTickNum + i * spawnInterval);
            if (lstSpawnRequest.Count > 10 && lstSpawnRequest.Count % 130 == 0)
            {
                lstSpawnRequest.Add(modSpawn.coeur(gd, currentSpawnRequestTick));
            }

            lstSpawnRequest.Add(modSpawn.atom(gd, currentSpawnRequestTick));

            if (i % 38 == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, currentSpawnRequestTick));
            }
            else if (i % 17 == 0)
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, currentSpawnRequestTick));
            }
        }

        currentTickNum += numAtoms * spawnInterval;
        spawnInterval = 10;
        // The laser is queued at the start of the fourth wave, tick 2100 + 1800 + 1650 = 5550.
        lstSpawnRequest.Add(modSpawn.laser(gd, currentTickNum));
        for (int i = 0; i <= numAtoms; i++)
        {
            int currentSpawnRequestTick = (currentTickNum + i * spawnInterval);
            if (lstSpawnRequest.Count > 10 && lstSpawnRequest.Count % 110 == 0)
            {
                lstSpawnRequest.Add(modSpawn.coeur(gd, currentSpawnRequestTick));
            }

            lstSpawnRequest.Add(modSpawn.atom(gd, currentSpawnRequestTick));

            if (i % 38 == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, currentSpawnRequestTick));
            }
            else if (i % 12 == 0)
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, currentSpawnRequestTick));
            }
        }

        currentTickNum += numAtoms * spawnInterval;
        spawnInterval = 7;
        for (int i = 0; i <= numAtoms; i++)
        {
            int currentSpawnRequestTick = (currentTickNum + i * spawnInterval);
            if (lstSpawnRequest.Count > 10 && lstSpawnRequest.Count % 110 == 0)
            {
                lstSpawnRequest.Add(modSpawn.coeur(gd, currentSpawnRequestTick));
            }

            lstSpawnRequest.Add(modSpawn.atom(gd, currentSpawnRequestTick));

            if (i % 38 == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, currentSpawnRequestTick));
            }
            else if (i % 11 == 0)
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, currentSpawnRequestTick));
            }
        }

        currentTickNum += numAtoms * spawnInterval;
        spawnInterval = 6;
        // The last wave is five times longer: i from 0 to 750 at 6 ticks, from tick 8100 to 8100 +
        // 4500 = 12600.
        for (int i = 0; i <= numAtoms * 5; i++)
        {
            int currentSpawnRequestTick = (currentTickNum + i * spawnInterval);
            if (lstSpawnRequest.Count > 10 && lstSpawnRequest.Count % 110 == 0)
            {
                lstSpawnRequest.Add(modSpawn.coeur(gd, currentSpawnRequestTick));
            }

            lstSpawnRequest.Add(modSpawn.atom(gd, currentSpawnRequestTick));

            if (i % 38 == 0)
            {
                lstSpawnRequest.Add(modSpawn.triC_Hard(gd, currentSpawnRequestTick));
            }
            else if (i % 10 == 0)
            {
                lstSpawnRequest.Add(modSpawn.canon(gd, currentSpawnRequestTick));
            }
        }

        return lstSpawnRequest;
    }


}
