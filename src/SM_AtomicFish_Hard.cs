/*
 * Builds the fixed spawn schedule for a hard level and hands it to SpawnManager. Requests at tick
 * 0 start the music, add one enemy and a plasma, and place the hero; then six phases spawn one
 * atomic enemy per step, each phase with a shorter step than the one before, plus extra spawns on
 * chosen step indexes. Each phase starts at the tick where the previous one ended, so spawns grow
 * denser as the level goes on. The random generator is seeded with a fixed value before any
 * request is built.
 */
using System.Collections.Generic;

using static RenderObject;

using Microsoft.Xna.Framework;

public class SM_AtomicFish_Hard : SpawnManager
{
    private const float FACTEUR = 2;

    public SM_AtomicFish_Hard(GameData pGameData)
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

        // One description instance is shared by every atomic spawn in all phases.
        atomicDesc = EnnemiDescriptionFactory.CreerEnnDescAtomic(gd);
        // Each loop runs i from 0 through NUMBER_OF_FISH inclusive, giving 176 atomic spawns per
        // phase; the last phase runs to 875 for 876.
        int NUMBER_OF_FISH = 175;
        fuckoffset = 0;

        therate = 20;
        // Only this second assignment takes effect, so the first phase steps every 12 ticks.
        therate = 12;
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            // Tick for step i is the phase offset plus i times the step; in the first phase i = 10
            // gives 120.
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            // Multiples of 61 (0, 61, 122) get five extra poisson spawns; since this test comes
            // first, the later branches fire only on other indexes, so i = 100 yields a canon and
            // i = 174 a wave.
            if (i % 61 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 100 == 0)
                toReturn.Add(modSpawn.canon(gd, now));
            else if ((i % 174) == 0)
                toReturn.Add(modSpawn.wave(gd, now));
        }
        // Advances by 175 * 12 = 2100, the tick of the last step (i = 175), so the next phase's
        // first step shares that tick with this phase's last.
        fuckoffset += NUMBER_OF_FISH * therate;

        therate = 10;
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            if (i % 61 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 100 == 0)
                toReturn.Add(modSpawn.canon(gd, now));
            else if (i % 174 == 0)
                toReturn.Add(modSpawn.rndPOWCoeurSuperShield(gd, now));
        }
        // Offsets after each phase: 2100, then 2100 + 1750 = 3850, then 5250, 6300 and 7000.
        fuckoffset += NUMBER_OF_FISH * therate;

        therate = 8;
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            if (i % 61 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 100 == 0)
                toReturn.Add(modSpawn.canon(gd, now));
            else if (i % 174 == 0)
                toReturn.Add(modSpawn.rndPOWCoeurSuperShield(gd, now));
        }
        fuckoffset += NUMBER_OF_FISH * therate;

        therate = 6;
        // Ya des laser ici
        toReturn.Add(modSpawn.laser(gd, fuckoffset));
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            if (i % 61 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 100 == 0)
                toReturn.Add(modSpawn.canon(gd, now));
            else if (i % 174 == 0)
                toReturn.Add(modSpawn.rndPOWCoeurSuperShield(gd, now));
        }
        fuckoffset += NUMBER_OF_FISH * therate;

        therate = 4;
        for (int i = 0; i <= NUMBER_OF_FISH; i++)
        {
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            if (i % 61 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 100 == 0)
                toReturn.Add(modSpawn.canon(gd, now));
            else if (i % 174 == 0)
                toReturn.Add(modSpawn.rndPOWCoeurSuperShield(gd, now));
        }
        fuckoffset += NUMBER_OF_FISH * therate;

        therate = 2;
        // The final phase runs five times as many steps, 876, at a step of 2, so its last atomic
        // spawn is at tick 7000 + 875 * 2 = 8750.
        for (int i = 0; i <= (NUMBER_OF_FISH * 5); i++)
        {
            int now = fuckoffset + (i * therate);
            toReturn.Add(new RandomPositionEnnemySpawnRequest(now, atomicDesc));
            if (i % 61 == 0)
            {
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
                toReturn.Add(modSpawn.poisson(gd, now));
            }
            else if (i % 100 == 0)
                toReturn.Add(modSpawn.canon(gd, now));
            else if (i % 199 == 0)
                toReturn.Add(modSpawn.rndPOWCoeurSuperShield(gd, now));
        }

        return toReturn;
    }
}
