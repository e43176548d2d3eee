/*
 * Builds the fixed spawn list for this stage, which the SpawnManager base receives at
 * construction. At 0 it adds music, one random-position enemy, plasma and the hero's start
 * position. Then four phases of 166 regular enemies each follow, with spacing 18, 15, 9 and 6, so
 * enemies come faster in each phase. Extra spawns are mixed in where the loop index divides
 * evenly.
 */
using System.Collections.Generic;

public class SM_AtomicFish_Easy : SpawnManager
{
    const float FACTEUR = 3;

    public SM_AtomicFish_Easy(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }

    static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> requests = new List<SpawnRequest>();
        EnnemyDescription eD;
        int sP;
        int spawnIncrDeb;
        int spawnIncr;

        // Called before any request is built; the argument is the constant 1.
        modConst.Randomize(1);

        requests.Add(modSpawn.musique(gd.dataMusic.MSC_Oskars, 0, 50));

        requests.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        requests.Add(modSpawn.plasma(gd, 0));

        requests.Add(new HeroPositionSpawnRequest(0, 13, 12));

        eD = EnnemiDescriptionFactory.CreerEnnDescAtomic( gd);



        sP = 165;

        spawnIncrDeb = 0;
        spawnIncr = 30;
        // This value (18) is the one the first phase uses.
        spawnIncr = (int)(18);


        // The loop is inclusive, so i runs 0..165, which is 166 spawns. poisson fires at every
        // multiple of 21, including 0. canon fires only at 80 and 160, and wave at 78 and 156.
        for (int i = 0; i <= sP; i++)
        {

            int x = spawnIncrDeb + i * (spawnIncr);

            requests.Add(new RandomPositionEnnemySpawnRequest(x, eD));
            if (i % 21 == 0)
            {
                requests.Add(modSpawn.poisson(gd, x));
            }
            else if (i % 80 == 0) requests.Add(modSpawn.canon(gd, x));
            else if (i % 78 == 0) requests.Add(modSpawn.wave(gd, x));


        }

        // Each phase starts at the previous start plus 165·spacing, which is also where the
        // previous phase's last spawn falls. So 2970, 5445 and 6930 each get two regular spawns.
        spawnIncrDeb += sP * spawnIncr;

        spawnIncr = 15;

        for (int i = 0; i <= sP; i++)
        {
            int x = spawnIncrDeb + i * (spawnIncr);
            requests.Add(new RandomPositionEnnemySpawnRequest(x, eD));
            if (i % 21 == 0)
            {
                requests.Add(modSpawn.poisson(gd, x));
            }
            else if (i % 45 == 0) requests.Add(modSpawn.canon(gd, x));
            // This check is independent of the poisson/canon chain, so it also fires at i=0, 78
            // and 156.
            if (i % 78 == 0) requests.Add(modSpawn.rndPOWCoeurSuperShield(gd, x));




        }


        spawnIncrDeb += sP * spawnIncr;

        spawnIncr = 9;

        // A single laser is added at the start of phase 3 (x=5445).
        requests.Add(modSpawn.laser(gd, spawnIncrDeb));

        for (int i = 0; i <= sP; i++)
        {
            int x = spawnIncrDeb + i * (spawnIncr);
            requests.Add(new RandomPositionEnnemySpawnRequest(x, eD));
            if (i % 17 == 0)
            {
                requests.Add(modSpawn.poisson(gd, x));
            }
            else if (i % 45 == 0) requests.Add(modSpawn.canon(gd, x));
            if (i % 78 == 0) requests.Add(modSpawn.rndPOWCoeurSuperShield(gd, x));

        }

        spawnIncrDeb += sP * spawnIncr;
        spawnIncr = 6;


        // The last phase ends at 6930 + 165·6 = 7920.
        for (int i = 0; i <= sP; i++)
        {
            int x = spawnIncrDeb + i * (spawnIncr);
            requests.Add(new RandomPositionEnnemySpawnRequest(x, eD));
            if (i % 13 == 0)
            {
                requests.Add(modSpawn.poisson(gd, x));
            }
            else if (i % 45 == 0) requests.Add(modSpawn.canon(gd, x));
            if (i % 78 == 0) requests.Add(modSpawn.rndPOWCoeurSuperShield(gd, x));


        }




        return requests;
    }
}
