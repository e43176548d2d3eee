/*
 * Builds an easy fish stage's spawn list for the SpawnManager base. After music, a weapon, the
 * hero position and one random-position enemy, three loops add one entry per step i from 1 to 120.
 * Each entry receives i * FACTEUR, so i = 24 gives 1800. A chain of modulo tests picks each
 * entry's kind: the first matching test wins, and poisson is the fallback.
 */
using System.Collections.Generic;

public class SM_ClassicFish_Easy:SpawnManager
{
    const int FACTEUR = 75;

    public SM_ClassicFish_Easy(GameData pGameData):base(pGameData,getSpawnList(pGameData)) { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        modConst.Randomize(1);

        l.Add(modSpawn.musique(gd.dataMusic.MSC_Summerfd, 0, 60));
        l.Add(modSpawn.plasma(gd, 0));

        l.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        // intro
        int delta = FACTEUR;
        int i = 0;

        i++;
        while (i <= 50) {
            // In this range, i = 25 and 50 give shield waves, 24 and 48 give triC_Easy, and 8 and
            // 34 give canons.
            if (i % 25 == 0)  l.Add(modSpawn.rndPOWShieldWave(gd,i * delta)) ;
            else if (i % 24 == 0)  l.Add(modSpawn.triC_Easy(gd, i * delta)) ;
            else if ((i + 18) % 26 == 0)  l.Add(modSpawn.canon(gd,i * delta) ) ;
            else  l.Add(modSpawn.poisson(gd,i * delta) );
            i++;
        }
        
        i = 51;
        while (i <= 100) {
            // i = 76 matches both the % 38 and the (i + 8) % 21 tests and becomes triC_Easy, so
            // oeil appears only at 55 and 97.
            if (i % 20 == 0)  l.Add(modSpawn.rndPOWCoeurShieldWave(gd,i * delta) ) 
            ;
            else if (i % 38 == 0)  l.Add(modSpawn.triC_Easy(gd, i * delta)) ;
            else if ((i + 8) % 21 == 0)  l.Add(modSpawn.oeil(gd,i * delta) ) ;
            else if (i % 26 == 0)  l.Add(modSpawn.canon(gd,i * delta) ) ;
            else  l.Add(modSpawn.poisson(gd,i * delta) );
            i++;
        }

        i = 101;
        while (i <= 120) {
            // 105 passes both the % 15 and the (i + 5) % 11 tests and becomes a shield wave,
            // leaving 116 as the only canon.
            if (i % 15 == 0)  l.Add(modSpawn.rndPOWCoeurShieldWave(gd,i * delta) ) ;
            else if (i % 17 == 0)  l.Add(modSpawn.triC_Easy(gd, i * delta)) ;
            else if (i % 11 == 0)  l.Add(modSpawn.oeil(gd,i * delta) ) ;
            else if ((i + 5) % 11 == 0)  l.Add(modSpawn.canon(gd,i * delta) ) ;
            else  l.Add(modSpawn.poisson(gd,i * delta) );
            i++;
        }

        return l;
    }
}
