/*
 * Builds a medium spawn schedule with the same structure as the hard one: setup requests at tick
 * 0, then four phases of 217 atomic spawns at steps of 15, 12, 7 and 5 ticks, each starting where
 * the previous ended. Fish groups come every 21 steps and canons on other chosen indexes. Unlike
 * the hard schedule, the wave or power-up test is a separate if, so it can fire on the same step
 * as a fish group or canon.
 */
using System.Collections.Generic;

using static RenderObject;

using Microsoft.Xna.Framework;

public class SM_AtomicFish_Medium : SpawnManager
{
    private const float FACTEUR = 2.5f;

    public SM_AtomicFish_Medium(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> toReturn;
        EnnemyDescription atomicDesc;
        int therate, fuckoffset;

        toReturn = new List<SpawnRequest>();

        modConst.Randomize(1);  // defini le seed

        toReturn.Add(modSpawn.musique(gd.dataMusic.MSC_Oskars, 0, 50));
        toReturn.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        toReturn.Add(modSpawn.plasma(gd, 0));
        toReturn.Add(new HeroPositionSpawnRequest(0, 13, 12));

        atomicDesc = EnnemiDescriptionFactory.CreerEnnDescAtomic(gd);
        int NUMBER_OF_FISH = 216;
        fuckoffset = 0;

        therate = 25;
        // Only this second assignment takes effect, so the first phase steps every 15 ticks.
        therate = 15;
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            // In the first phase i = 21 lands on tick 315 and also gets three poisson spawns.
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            // This is also true at i = 0, so every phase opens with a group of fish. The later
            // else-if only applies when i is not a multiple of 21.
            if (i % 21 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 90 == 0)
                toReturn.Add(modSpawn.canon(gd, now));

            // Each multiple of 105 (0, 105, 210) is also a multiple of 21, so every wave here
            // lands on a step that also gets a fish group.
            if (i % 105 == 0)
                toReturn.Add(modSpawn.wave(gd, now));
        }
        // Offsets after each phase: 216 * 15 = 3240, then 5832, then 7344.
        fuckoffset += NUMBER_OF_FISH * therate;

        therate = 12;
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            if (i % 21 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 45 == 0)
                toReturn.Add(modSpawn.canon(gd, now));

            if (i % 105 == 0)
                toReturn.Add(modSpawn.rndPOWCoeurSuperShield(gd, now));
        }
        fuckoffset += NUMBER_OF_FISH * therate;

        therate = 7;
        // Ya des laser ici
        toReturn.Add(modSpawn.laser(gd, fuckoffset));
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            if (i % 21 == 0)
            {
                // From this phase on, fish groups have four poisson spawns instead of three.
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 45 == 0)
                toReturn.Add(modSpawn.canon(gd, now));

            if (i % 105 == 0)
                toReturn.Add(modSpawn.rndPOWCoeurSuperShield(gd, now));
        }
        fuckoffset += NUMBER_OF_FISH * therate;

        therate = 5;
        // The last phase starts at tick 7344 and its final step, i = 216, is at 7344 + 216 * 5 =
        // 8424.
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            if (i % 21 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 45 == 0)
                toReturn.Add(modSpawn.canon(gd, now));

            if (i % 105 == 0)
                toReturn.Add(modSpawn.rndPOWCoeurSuperShield(gd, now));
        }

        return toReturn;
    }
}
