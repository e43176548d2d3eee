/*
 * Builds the fixed timeline of spawn requests for one level. At tick 0 it starts the music, places
 * a sun enemy, gives the hero the plasma gun and puts the hero at 13,12. Six phases then drop one
 * atomic enemy per step at ever shorter intervals, and the same modulo rules add fish bursts,
 * turrets and pickups. The list is built once in the base constructor call, so each random
 * power-up choice is settled at construction.
 */
using System;
using System.Collections.Generic;
public class SM_AtomicFish_Extreme : SpawnManager
{
    private const float FACTEUR = 1.8f;
    public SM_AtomicFish_Extreme(GameData pGameData) : base(pGameData, getSpawnList(pGameData)) { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> add = new List<SpawnRequest>();

        modConst.Randomize(1);
        //load sound
        add.Add(modSpawn.musique(gd.dataMusic.MSC_Oskars, 0, 50));
        add.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        add.Add(modSpawn.plasma(gd, 0));
        //hero en 13,12
        add.Add(new HeroPositionSpawnRequest(0, 13f, 12f));

        // This one descriptor is shared by every atomic request in all phases.
        EnnemyDescription gdDescAtomic = EnnemiDescriptionFactory.CreerEnnDescAtomic(gd);
        Int32 nombrePoissons = 200;
        int time = 0;
        int rythme = 17;
        // Only 10 takes effect as the first phase's interval, because the 17 is overwritten.
        rythme = 10;
        // i runs from 0 to 200 inclusive, giving 201 atoms at ticks 0, 10, …, 2000.
        for (int i = 0; i <= nombrePoissons; i++)
        {
            int ti = time + (i * rythme);
            //atom
            add.Add(new RandomPositionEnnemySpawnRequest(ti, gdDescAtomic));

            // The branches are exclusive and i = 0 always takes this first one, so each phase
            // opens with eight fish. Fish also come at i = 71 and 142, turrets at 100 and 200, and
            // the extra pickup at 199.
            if (i % 71 == 0)
            {
                for (int k = 0; k < 8; k++) add.Add(modSpawn.poisson(gd, ti));
            }
            else if (i % 100 == 0)
            {
                add.Add(modSpawn.canon(gd, ti));
            }
            else if (i % 199 == 0)
            {
                add.Add(modSpawn.wave(gd, ti));
            }
        }
        // Each phase starts where the last one ended, so its first atom shares a tick with the
        // previous phase's last one. Phase two spans ticks 2000 to 3600.
        time += nombrePoissons * rythme;
        rythme = 8;
        for (int i = 0; i <= nombrePoissons; i++)
        {
            int ti = time + (i * rythme);
            add.Add(new RandomPositionEnnemySpawnRequest(ti, gdDescAtomic));

            if (i % 71 == 0)
            {
                for (int k = 0; k < 8; k++) add.Add(modSpawn.poisson(gd, ti));
            }
            else if (i % 100 == 0)
            {
                add.Add(modSpawn.canon(gd, ti));
            }
            else if (i % 199 == 0)
            {
                // From the second phase on, the i = 199 pickup is a heart or a super shield
                // instead of a wave.
                add.Add(modSpawn.rndPOWCoeurSuperShield(gd, ti));
            }
        }

        time += nombrePoissons * rythme;
        rythme = 7;
        for (int i = 0; i <= nombrePoissons; i++)
        {
            int ti = time + (i * rythme);
            add.Add(new RandomPositionEnnemySpawnRequest(ti, gdDescAtomic));

            if (i % 71 == 0)
            {
                for (int k = 0; k < 8; k++) add.Add(modSpawn.poisson(gd, ti));
            }
            else if (i % 100 == 0)
            {
                add.Add(modSpawn.canon(gd, ti));
            }
            else if (i % 199 == 0)
            {
                add.Add(modSpawn.rndPOWCoeurSuperShield(gd, ti));
            }
        }

        time += nombrePoissons * rythme;
        rythme = 5;
        // The laser is handed over once, at tick 5000, when the step-5 phase begins.
        add.Add(modSpawn.laser(gd, time));
        for (int i = 0; i <= nombrePoissons; i++)
        {
            int ti = time + i * rythme;
            add.Add(new RandomPositionEnnemySpawnRequest(ti, gdDescAtomic));

            if (i % 71 == 0)
            {
                for (int k = 0; k < 8; k++) add.Add(modSpawn.poisson(gd, ti));
            }
            else if (i % 100 == 0)
            {
                add.Add(modSpawn.canon(gd, ti));
            }
            else if (i % 199 == 0)
            {
                add.Add(modSpawn.rndPOWCoeurSuperShield(gd, ti));
            }
        }

        time += nombrePoissons * rythme;
        rythme = 3;
        for (int i = 0; i <= nombrePoissons; i++)
        {
            int ti = time + i * rythme;
            add.Add(new RandomPositionEnnemySpawnRequest(ti, gdDescAtomic));

            if (i % 71 == 0)
            {
                for (int k = 0; k < 8; k++) add.Add(modSpawn.poisson(gd, ti));
            }
            else if (i % 100 == 0)
            {
                add.Add(modSpawn.canon(gd, ti));
            }
            else if (i % 199 == 0)
            {
                add.Add(modSpawn.rndPOWCoeurSuperShield(gd, ti));
            }
        }

        //derniere phase
        time += nombrePoissons * rythme;
        rythme = 2;
        // The final phase runs 1001 steps, one every 2 ticks, from 6600 to 8600, with fish bursts
        // at each multiple of 71 and turrets at each multiple of 100.
        for (int i = 0; i <= nombrePoissons * 5; i++)
        {
            int ti = time + i * rythme;
            add.Add(new RandomPositionEnnemySpawnRequest(ti, gdDescAtomic));

            if (i % 71 == 0)
            {
                for (int k = 0; k < 8; k++) add.Add(modSpawn.poisson(gd, ti));
            }
            else if (i % 100 == 0)
            {
                add.Add(modSpawn.canon(gd, ti));
            }
            else if (i % 199 == 0)
            {
                add.Add(modSpawn.rndPOWCoeurSuperShield(gd, ti));
            }
        }
        return add;
    }
}
