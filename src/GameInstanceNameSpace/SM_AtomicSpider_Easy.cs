/*
 * Builds this level's whole spawn schedule once, inside the constructor call to the SpawnManager
 * base. After calling modConst.Randomize(1), it queues music, the CreerEnnDescSoleil enemy, a
 * plasma spawn and a hero position request at delay 0. It then adds three back-to-back waves of
 * 201 slots each, whose step shrinks from 20 to 16 to 12. Each slot spawns either a libelule or an
 * atomic enemy. Extra spawns land on the slot numbers picked out by the modulo tests.
 */
using System.Collections.Generic;

namespace GameInstanceNameSpace
{
    public class SM_AtomicSpider_Easy : SpawnManager
    {

        private const float FACTEUR = 4;

        public SM_AtomicSpider_Easy(GameData pGameData) : base(pGameData, getSpawnList(pGameData)) { }


        private static List<SpawnRequest> getSpawnList(GameData gd)
        {
            List<SpawnRequest> list = new List<SpawnRequest>();
            modConst.Randomize(1); // les coordonées générées aléatoirement doivent toujours être identiques
            list.Add(modSpawn.musique(gd.dataMusic.MSC_Oasis, 0, 50));
            list.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
            list.Add(modSpawn.plasma(gd, 0));
            list.Add(new HeroPositionSpawnRequest(0, 13, 12));

            // A single description is shared by every atomic spawn request in all three waves.
            EnnemyDescription ennAtomic = EnnemiDescriptionFactory.CreerEnnDescAtomic(gd);

            int rep; int start; int step;


            //C1
            rep = 200; start = 0; step = 40;
            // This reassignment replaces the 40 set on the line above, so the first wave runs at
            // delays 0, 20, … up to 4000.
            step = 20;
            // The bound is inclusive, so i runs from 0 to 200, which gives 201 slots.
            for (int i = 0; i <= rep; i++)
            {
                int delai = start + i * step;
                // Every 7th slot, slot 0 included, spawns a libelule instead of an atomic enemy.
                if (i % 7 == 0)
                {
                    list.Add(modSpawn.libelule_Easy(gd, delai));
                }
                else
                {
                    list.Add(new RandomPositionEnnemySpawnRequest(delai, ennAtomic));
                }
                // Two little spiders spawn at slots 0, 45, 90, 135 and 180.
                if (i % 45 == 0)
                {
                    list.Add(modSpawn.littleSpider(gd, delai));
                    list.Add(modSpawn.littleSpider(gd, delai));
                }
                // Only the first matching test fires. Over 0 to 200 this gives triC at 0 and 123,
                // poisson at 100 and 200, canon at 101, coeur at 198 (which is checked before 198
                // % 99), and a wave only at 99.
                if (i % 123 == 0)
                {
                    list.Add(modSpawn.triC_Easy(gd, delai));
                }
                else if (i % 100 == 0)
                {
                    list.Add(modSpawn.poisson(gd, delai));
                }
                else if (i % 101 == 0)
                {
                    list.Add(modSpawn.canon(gd, delai));
                }
                else if (i % 198 == 0)
                {
                    list.Add(modSpawn.coeur(gd, delai));
                }
                else if (i % 99 == 0)
                {
                    list.Add(modSpawn.wave(gd, delai));
                }
            }

            //C2
            start += rep * step;
            // The line above advanced start by 200 * 20 = 4000, which equals the first wave's last
            // delay, so this wave's slot 0 shares delay 4000 with it. This wave then runs up to
            // 4000 + 200 * 16 = 7200.
            rep = 200;
            step = 16;

            for (int i = 0; i <= rep; i++)
            {
                int delai = start + i * step;
                if (i % 8 == 0)
                {
                    list.Add(modSpawn.libelule_Easy(gd, delai));
                }
                else
                {
                    list.Add(new RandomPositionEnnemySpawnRequest(delai, ennAtomic));
                }
                // With modulo 70, little spider pairs appear at slots 0, 70 and 140.
                if (i % 70 == 0)
                {
                    list.Add(modSpawn.littleSpider(gd, delai));
                    list.Add(modSpawn.littleSpider(gd, delai));
                }
                if (i % 123 == 0)
                {
                    list.Add(modSpawn.triC_Easy(gd, delai));
                }
                else if (i % 100 == 0)
                {
                    list.Add(modSpawn.poisson(gd, delai));
                }
                else if (i % 101 == 0)
                {
                    list.Add(modSpawn.canon(gd, delai));
                }
                else if (i % 198 == 0)
                {
                    list.Add(modSpawn.coeur(gd, delai));
                }
                else if (i % 99 == 0)
                {
                    list.Add(modSpawn.wave(gd, delai));
                }
            }
            //C3
            start += rep * step;
            // start is now 7200, and the third wave runs up to 7200 + 200 * 12 = 9600.
            rep = 200;
            step = 12;
            // The laser is queued at the third wave's first delay, ahead of that wave's slots.
            list.Add(modSpawn.laser(gd, start));
            for (int i = 0; i <= rep; i++)
            {
                int delai = start + i * step;
                if (i % 9 == 0)
                {
                    list.Add(modSpawn.libelule_Easy(gd, delai));
                }
                else
                {
                    list.Add(new RandomPositionEnnemySpawnRequest(delai, ennAtomic));
                }
                if (i % 70 == 0)
                {
                    list.Add(modSpawn.littleSpider(gd, delai));
                    list.Add(modSpawn.littleSpider(gd, delai));
                }
                if (i % 123 == 0)
                {
                    list.Add(modSpawn.triC_Easy(gd, delai));
                }
                else if (i % 100 == 0)
                {
                    list.Add(modSpawn.poisson(gd, delai));
                }
                else if (i % 101 == 0)
                {
                    list.Add(modSpawn.canon(gd, delai));
                }
                else if (i % 198 == 0)
                {
                    list.Add(modSpawn.coeur(gd, delai));
                }
                else if (i % 99 == 0)
                {
                    list.Add(modSpawn.wave(gd, delai));
                }
            }

            // The entries come out in non-decreasing delay order: the fixed entries at 0, then 0
            // to 4000, 4000 to 7200, the laser at 7200, and 7200 to 9600.
            return list;
        }

    }
}
