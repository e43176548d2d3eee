/*
 * Builds the fixed spawn schedule for this level. At tick 0 it queues music, a Soleil enemy, a
 * plasma request and the hero position. Then come six phases of atomic enemies whose step spacing
 * shrinks through 16, 13, 11, 8, 5 and 3 ticks, with helper spawns picked by the step index. Each
 * phase starts at the tick where the previous one ended, so its step 0 shares a tick with the
 * prior phase's last step. The whole list is handed to SpawnManager's constructor.
 */
using System.Collections.Generic;

public class SM_AtomicSpider_Extreme : SpawnManager
{
    const float FACTEUR = 2.8f;


    public SM_AtomicSpider_Extreme(GameData pGameData) :
        base(pGameData, getSpawnList(pGameData)) { }

    static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l_list = new List<SpawnRequest>();
        modConst.Randomize(1);

        l_list.Add(modSpawn.musique(gd.dataMusic.MSC_Oasis, 0, 50));

        l_list.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        l_list.Add(modSpawn.plasma(gd, 0));

        l_list.Add(new HeroPositionSpawnRequest(0, 13, 12));

        EnnemyDescription pEnDesc = EnnemiDescriptionFactory.CreerEnnDescAtomic(gd);

        long decallage = 0, intervale;

        // Ennemis

        intervale = 27;
        // Phase one steps by 16, so steps 0..250 land on ticks 0..4000.
        intervale = 16;

        for (int t = 0; t <= 250; t++)
        {
            // decallage holds the phase's starting tick, and step t lands on decallage + t *
            // intervale.
            long ticks = decallage + t * intervale;

            l_list.Add(new RandomPositionEnnemySpawnRequest(ticks, pEnDesc));

            // Steps 0, 70, 140 and 210 add five little spiders on top of the atomic enemy.
            if (t % 70 == 0)
            {
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
            }

            // Only the first matching branch runs. Step 0 gets triC_Hard alone, 100 and 200 get
            // three poissons, multiples of 48 a canon and of 24 an oeil. Steps 119 and 238 get a
            // wave because no earlier test catches them.
            if (t % 123 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 100 == 0)
            {
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
            }

            else if (t % 48 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 24 == 0) { l_list.Add(modSpawn.oeil(gd, ticks)); }

            else if (t % 119 == 0) { l_list.Add(modSpawn.wave(gd, ticks)); }
        }

        //PowerUps

        decallage += (250) * (intervale);
        // Phase two spans ticks 4000..7250 with three spiders every 70 steps. Step 238 now yields
        // a coeur because that test comes before the wave test, which leaves 119 as the only wave.
        intervale = 13;

        for (int t = 0; t <= 250; t++)
        {
            long ticks = decallage + t * intervale;

            l_list.Add(new RandomPositionEnnemySpawnRequest(ticks, pEnDesc));

            if (t % 70 == 0)
            {
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
            }

            if (t % 123 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 100 == 0)
            {
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
            }

            else if (t % 48 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 24 == 0) { l_list.Add(modSpawn.oeil(gd, ticks)); }

            else if (t % 238 == 0) { l_list.Add(modSpawn.coeur(gd, ticks)); }

            else if (t % 119 == 0) { l_list.Add(modSpawn.wave(gd, ticks)); }
        }


        decallage += (250) * (intervale);
        intervale = 11;

        for (int t = 0; t <= 250; t++)
        {
            long ticks = decallage + t * intervale;

            // From here the atomic enemy is skipped on one step in nine (t % 9 == 8). Phase three
            // covers ticks 7250..10000.
            if (t % 9 != 8) { l_list.Add(new RandomPositionEnnemySpawnRequest(ticks, pEnDesc)); }

            if (t % 70 == 0)
            {
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
            }

            if (t % 123 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 100 == 0)
            {
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
            }

            else if (t % 48 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 24 == 0) { l_list.Add(modSpawn.oeil(gd, ticks)); }

            else if (t % 238 == 0) { l_list.Add(modSpawn.coeur(gd, ticks)); }

            else if (t % 119 == 0) { l_list.Add(modSpawn.wave(gd, ticks)); }
        }


        decallage += (250) * (intervale);
        intervale = 8;

        // A laser is queued once at the start of phase four, tick 10000. This phase steps by 8 and
        // skips one atomic in seven.
        l_list.Add(modSpawn.laser(gd, decallage));

        for (int t = 0; t <= 250; t++)
        {
            long ticks = decallage + t * intervale;

            if (t % 7 != 6) { l_list.Add(new RandomPositionEnnemySpawnRequest(ticks, pEnDesc)); }

            if (t % 70 == 0)
            {
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
            }

            if (t % 123 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 100 == 0)
            {
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
            }

            else if (t % 48 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 24 == 0) { l_list.Add(modSpawn.oeil(gd, ticks)); }

            else if (t % 238 == 0) { l_list.Add(modSpawn.coeur(gd, ticks)); }

            else if (t % 119 == 0) { l_list.Add(modSpawn.wave(gd, ticks)); }
        }


        decallage += (250) * (intervale);
        intervale = 5;

        for (int t = 0; t <= 250; t++)
        {
            long ticks = decallage + t * intervale;

            // Phase five runs ticks 12000..13250 at 5 ticks per step and drops one atomic in six.
            if (t % 6 != 5) { l_list.Add(new RandomPositionEnnemySpawnRequest(ticks, pEnDesc)); }

            if (t % 70 == 0)
            {
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
            }

            if (t % 123 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 100 == 0)
            {
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
            }

            else if (t % 48 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 24 == 0) { l_list.Add(modSpawn.oeil(gd, ticks)); }

            else if (t % 238 == 0) { l_list.Add(modSpawn.coeur(gd, ticks)); }

            else if (t % 119 == 0) { l_list.Add(modSpawn.wave(gd, ticks)); }
        }


        decallage += (250) * (intervale);
        intervale = 3;

        // The last phase has 1251 steps of 3 ticks, covering ticks 13250..17000. Spiders now come
        // at 18 steps (0 to 1190), and the else chain keeps repeating, so step 476 gives a coeur.
        for (int t = 0; t <= 250 * 5; t++)
        {
            long ticks = decallage + t * intervale;

            // Step 9 lands on tick 13277 and adds no atomic enemy because 9 % 5 = 4.
            if (t % 5 != 4) { l_list.Add(new RandomPositionEnnemySpawnRequest(ticks, pEnDesc)); }

            if (t % 70 == 0)
            {
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
                l_list.Add(modSpawn.littleSpider(gd, ticks));
            }

            if (t % 123 == 0) { l_list.Add(modSpawn.triC_Hard(gd, ticks)); }

            else if (t % 100 == 0)
            {
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
                l_list.Add(modSpawn.poisson(gd, ticks));
            }

            else if (t % 48 == 0) { l_list.Add(modSpawn.canon(gd, ticks)); }

            else if (t % 24 == 0) { l_list.Add(modSpawn.oeil(gd, ticks)); }

            else if (t % 238 == 0) { l_list.Add(modSpawn.coeur(gd, ticks)); }

            else if (t % 119 == 0) { l_list.Add(modSpawn.wave(gd, ticks)); }
        }


        // The requests stay in insertion order and are not sorted by tick.
        return l_list;
    }

}
