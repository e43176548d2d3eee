/*
 * Builds the timed spawn list for a hard level that keeps dropping one shared enemy description at
 * random positions while the gap between drops shrinks. Music, a Soleil enemy, a plasma spawn and
 * the hero position are all due at time 0. Six loops follow, each starting where the previous one
 * ended, with steps of 18, 15, 12, 9, 6 and 4, and the later loops leave a growing share of slots
 * empty. Inside every loop the same modulo chain adds extra enemy groups on fixed slot numbers.
 */
using System.Collections.Generic;

public class SM_AtomicSpider_Hard : SpawnManager
{
	private const float FACTEUR = 3.1f;

    public SM_AtomicSpider_Hard(GameData pGameData)
		: base(pGameData, getSpawnList(pGameData))
	{
	}

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        modConst.Randomize(1);

        l.Add(modSpawn.musique(gd.dataMusic.MSC_Oasis, 0, 50));
        l.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        l.Add(modSpawn.plasma(gd, 0));
        l.Add(new HeroPositionSpawnRequest(0, 13f, 12f));
        // This one description instance is shared by every random-position request below.
        EnnemyDescription d = EnnemiDescriptionFactory.CreerEnnDescAtomic(gd);

        // i is the last slot index, so each of the first five loops runs 251 slots. The 30 given
        // to tiempo is replaced by 18 before it is ever used.
        int i = 250;
        int time = 000;
        int tiempo = 30;
        tiempo = 18;
        // In the step 18 phase, slot k is due at k*18, from 0 to 4500.
        for (int k = 0; k <= i; k++)
        {
            int aa = time + k * tiempo;
            l.Add(new RandomPositionEnnemySpawnRequest(aa, d));

            // k = 0 passes both this test and the 123 test, so each phase opens with spiders and a
            // triC_Hard together.
            if (k % 70 == 0)
            {
                l.Add(modSpawn.littleSpider(gd, aa));
                l.Add(modSpawn.littleSpider(gd, aa));
                l.Add(modSpawn.littleSpider(gd, aa));
            }
            // Only the first matching divisor adds a group, so order matters. With k = 48 the
            // canon branch wins, and oeil fires only on odd multiples of 24, such as 24, 72 and
            // 120.
            if (k % 123 == 0)
                l.Add(modSpawn.triC_Hard(gd, aa));
            else if (k % 100 == 0)
            {
                l.Add(modSpawn.poisson(gd, aa));
                l.Add(modSpawn.poisson(gd, aa));
            }
            else if (k % 48 == 0)
            {
                l.Add(modSpawn.canon(gd, aa));
                
            }
            else if (k % 24 == 0)
                l.Add(modSpawn.oeil(gd, aa));
            else if (k % 119 == 0)
                l.Add(modSpawn.wave(gd, aa));
        }

        // The next phase starts at 250*18 = 4500, the same time as the last slot of this phase, so
        // that instant gets two atomic spawns.
        time += i * tiempo;
        tiempo = 15;
        for (int k = 0; k <= i; k++)
        {
            int aa = time + k * tiempo;
            l.Add(new RandomPositionEnnemySpawnRequest(aa, d));

            if (k % 70 == 0)
            {
                l.Add(modSpawn.littleSpider(gd, aa));
                l.Add(modSpawn.littleSpider(gd, aa));
            }
            // From this phase on, k = 238 reaches the coeur branch, since 238 is not a multiple of
            // 123, 100, 48 or 24, while k = 119 still gives a wave. In the first phase 238 fell
            // through to the wave instead.
            if (k % 123 == 0)
                l.Add(modSpawn.triC_Hard(gd, aa));
            else if (k % 100 == 0)
            {
                l.Add(modSpawn.poisson(gd, aa));
                l.Add(modSpawn.poisson(gd, aa));
            }
            else if (k % 48 == 0)
            {
                l.Add(modSpawn.canon(gd, aa));

            }
            else if (k % 24 == 0)
                l.Add(modSpawn.oeil(gd, aa));
            else if (k % 238 == 0)
                l.Add(modSpawn.coeur(gd, aa));
            else if (k % 119 == 0)
                l.Add(modSpawn.wave(gd, aa));
        }


        // The step 12 phase covers 8250 to 11250.
        time += i * tiempo;
        tiempo = 12;
        for (int k = 0; k <= i; k++)
        {
            int aa = time + k * tiempo;
            // Slots with k % 9 == 8 (8, 17, 26, ...) skip the atomic enemy, so one slot in nine
            // stays empty. Later phases skip one in seven, one in six and one in five.
            if (k % 9 != 8)
                l.Add(new RandomPositionEnnemySpawnRequest(aa, d));

            if (k % 70 == 0)
            {
                l.Add(modSpawn.littleSpider(gd, aa));
                l.Add(modSpawn.littleSpider(gd, aa));
            }
            if (k % 123 == 0)
                l.Add(modSpawn.triC_Hard(gd, aa));
            else if (k % 100 == 0)
            {
                l.Add(modSpawn.poisson(gd, aa));
                l.Add(modSpawn.poisson(gd, aa));
            }
            else if (k % 48 == 0)
            {
                l.Add(modSpawn.canon(gd, aa));

            }
            else if (k % 24 == 0)
                l.Add(modSpawn.oeil(gd, aa));
            else if (k % 238 == 0)
                l.Add(modSpawn.coeur(gd, aa));
            else if (k % 119 == 0)
                l.Add(modSpawn.wave(gd, aa));
        }


        time += i * tiempo;
        tiempo = 9;
        // A single laser spawn is added at 11250, the start of the step 9 phase.
        l.Add(modSpawn.laser(gd, time));
        for (int k = 0; k <= i; k++)
        {
            int aa = time + k * tiempo;
            if (k % 7 != 6)
                l.Add(new RandomPositionEnnemySpawnRequest(aa, d));

            if (k % 70 == 0)
            {
                l.Add(modSpawn.littleSpider(gd, aa));
                l.Add(modSpawn.littleSpider(gd, aa));
            }
            if (k % 123 == 0)
                l.Add(modSpawn.triC_Hard(gd, aa));
            else if (k % 100 == 0)
            {
                l.Add(modSpawn.poisson(gd, aa));
                l.Add(modSpawn.poisson(gd, aa));
            }
            else if (k % 48 == 0)
            {
                l.Add(modSpawn.canon(gd, aa));

            }
            else if (k % 24 == 0)
                l.Add(modSpawn.oeil(gd, aa));
            else if (k % 238 == 0)
                l.Add(modSpawn.coeur(gd, aa));
            else if (k % 119 == 0)
                l.Add(modSpawn.wave(gd, aa));
        }

        // The step 6 phase covers 13500 to 15000.
        time += i * tiempo;
        tiempo = 6;
        for (int k = 0; k <= i; k++)
        {

            int aa = time + k * tiempo;
            if (k % 6 != 5)
                l.Add(new RandomPositionEnnemySpawnRequest(aa, d));

            if (k % 70 == 0)
            {
                l.Add(modSpawn.littleSpider(gd, aa));
                l.Add(modSpawn.littleSpider(gd, aa));
            }
            if (k % 123 == 0)
                l.Add(modSpawn.triC_Hard(gd, aa));
            else if (k % 100 == 0)
            {
                l.Add(modSpawn.poisson(gd, aa));
                l.Add(modSpawn.poisson(gd, aa));
            }
            else if (k % 48 == 0)
            {
                l.Add(modSpawn.canon(gd, aa));

            }
            else if (k % 24 == 0)
                l.Add(modSpawn.oeil(gd, aa));
            else if (k % 238 == 0)
                l.Add(modSpawn.coeur(gd, aa));
            else if (k % 119 == 0)
                l.Add(modSpawn.wave(gd, aa));
        }

        time += i * tiempo;
        tiempo = 4;
        // The last phase runs five times as many slots, 0 to 1250 at step 4, and ends at time
        // 20000. In this larger range k = 1200 hits poisson before its 48 and 24 tests.
        for (int k = 0; k <= i * 5; k++)
        {

            int aa = time + k * tiempo;
            if (k % 5 != 4)
                l.Add(new RandomPositionEnnemySpawnRequest(aa, d));

            if (k % 70 == 0)
            {
                l.Add(modSpawn.littleSpider(gd, aa));
                l.Add(modSpawn.littleSpider(gd, aa));
            }
            if (k % 123 == 0)
                l.Add(modSpawn.triC_Hard(gd, aa));
            else if (k % 100 == 0)
            {
                l.Add(modSpawn.poisson(gd, aa));
                l.Add(modSpawn.poisson(gd, aa));
            }
            else if (k % 48 == 0)
            {
                l.Add(modSpawn.canon(gd, aa));

            }
            else if (k % 24 == 0)
                l.Add(modSpawn.oeil(gd, aa));
            else if (k % 238 == 0)
                l.Add(modSpawn.coeur(gd, aa));
            else if (k % 119 == 0)
                l.Add(modSpawn.wave(gd, aa));
        }


        return l;
    }
}
