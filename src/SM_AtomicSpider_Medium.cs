using System.Collections.Generic;

/// <summary>
/// Medium level: four phases of 226 steps, the delay between steps shrinking 19, 16, 13, 10
/// (Easy runs 20 to 12 over three phases, Hard 18 to 4 over six). It ends at tick 13050.
/// </summary>
public class SM_AtomicSpider_Medium : SpawnManager
{
    public SM_AtomicSpider_Medium(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> list = new List<SpawnRequest>();

        // Fixed seed so the random positions are the same on every run and replay.
        modConst.Randomize(1);
        list.Add(modSpawn.musique(gd.dataMusic.MSC_Oasis, 0, 50));
        list.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        list.Add(modSpawn.plasma(gd, 0));
        list.Add(new HeroPositionSpawnRequest(0, 13, 12));

        EnnemyDescription ennAtomic = EnnemiDescriptionFactory.CreerEnnDescAtomic(gd);

        int[] steps = new int[] { 19, 16, 13, 10 };
        int rep = 225;
        int start = 0;

        for (int p = 0; p < steps.Length; p++)
        {
            int step = steps[p];

            // The laser comes once, at the first step of the third phase (tick 7875).
            if (p == 2)
            {
                list.Add(modSpawn.laser(gd, start));
            }

            for (int i = 0; i <= rep; i++)
            {
                int delai = start + i * step;

                // Every eighth step brings a libelule instead of an atomic spider.
                if (i % 8 == 0)
                {
                    list.Add(modSpawn.libelule_Medium(gd, delai));
                }
                else
                {
                    list.Add(new RandomPositionEnnemySpawnRequest(delai, ennAtomic));
                }

                // True at i = 0, so each phase opens with two little spiders.
                if (i % 56 == 0)
                {
                    list.Add(modSpawn.littleSpider(gd, delai));
                    list.Add(modSpawn.littleSpider(gd, delai));
                }

                // Only the first matching test adds anything; the easy triceratops of the first
                // two phases turns hard in the last two.
                if (i % 123 == 0)
                {
                    if (p < 2)
                        list.Add(modSpawn.triC_Easy(gd, delai));
                    else
                        list.Add(modSpawn.triC_Hard(gd, delai));
                }
                else if (i % 100 == 0)
                {
                    list.Add(modSpawn.poisson(gd, delai));
                }
                else if (i % 72 == 0)
                {
                    list.Add(modSpawn.canon(gd, delai));
                }
                else if (i % 36 == 0)
                {
                    list.Add(modSpawn.oeil(gd, delai));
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

            // The next phase starts on this phase's last step.
            start += rep * step;
        }

        return list;
    }
}
