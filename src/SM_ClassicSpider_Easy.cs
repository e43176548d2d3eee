/*
 * Builds an easy spider stage's spawn list: setup entries and an oeil at 0, then one entry per
 * step i from 2 to 225. Each entry gets i * 50, so step 2 gives 100 and step 225 gives 11250.
 * Modulo tests choose the kind: the first match wins, and littleSpider is the fallback.
 */
using System.Collections.Generic;

public class SM_ClassicSpider_Easy:SpawnManager
{
    public SM_ClassicSpider_Easy(GameData pGameData):base(pGameData,getSpawnList(pGameData)) { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        modConst.Randomize(1);

        l.Add( modSpawn.musique(gd.dataMusic.MSC_Memories, 0, 70));
        l.Add(modSpawn.plasma(gd, 0));

        l.Add(new HeroPositionSpawnRequest(0, 13, 12));

        l.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        int delta = 50;

        l.Add(modSpawn.oeil(gd, 0));

        int i = 0;
        i += 2;
        while (i <= 75)
        {
            if (i % 25 == 0) l.Add(modSpawn.rndPOWShieldWave(gd, i * delta));
            else if (i % 20 == 0) l.Add(modSpawn.canon(gd, i * delta));
            else l.Add(modSpawn.littleSpider(gd, i * delta));
            i++;
        }

        // There is no reset here: the first loop leaves i at 76, so this loop covers 76 to 150.
        // 120 passes both % 24 and % 20, and 140 passes both % 70 and % 20, so canons land only at
        // 80 and 100.
        while (i <= 150)
        {
            if (i % 24 == 0) l.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * delta));
            else if (i % 70 == 0) l.Add(modSpawn.oeil(gd, i * delta));
            else if (i % 20 == 0) l.Add(modSpawn.canon(gd, i * delta));
            else l.Add(modSpawn.littleSpider(gd, i * delta));
            i++;
        }

        i = 151;
        while (i <= 225)
        {
            if (i % 24 == 0) l.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * delta));
            else if (i % 50 == 0) l.Add(modSpawn.oeil(gd, i * delta));
            else if (i % 15 == 0) l.Add(modSpawn.canon(gd, i * delta));
            else l.Add(modSpawn.littleSpider(gd, i * delta));
            i++;
        }


        return l;
    }
}
