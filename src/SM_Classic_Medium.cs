/*
 * Spawn manager whose whole schedule is built once by static getSpawnList and handed to the
 * SpawnManager base constructor. At time 0 it queues music, a plasma spawn and a Soleil enemy at a
 * random position. A counter a then runs from 2 to 300, adding exactly one request per value at
 * time a * FACTEUR, and each of the three phases picks the kind by its own divisibility rules. A
 * laser request at 200 * FACTEUR sits between phases two and three.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

/// <summary>
/// Summary description for SM_Classic_Medium
/// </summary>
public class SM_Classic_Medium : SpawnManager
{
    const int FACTEUR = 32;
    public SM_Classic_Medium(GameData pGameData) : base(pGameData, getSpawnList(pGameData)) { }

    static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> ret = new List<SpawnRequest>();
        modConst.Randomize(1);
        ret.Add(modSpawn.musique(gd.dataMusic.MSC_AloneInTheAttic, 0, 60));
        ret.Add(modSpawn.plasma(gd, 0));

        ret.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        // Every spawn time is a * 32, so a = 2 gives 64 and a = 300 gives 9600.
        int i = FACTEUR;
        int a = 0;
        //deb1
        a = 2;

        // Phase one, in check order: shield waves at a = 8, 28, 48, 68 and 88; the hard tri spawn
        // at 71; the tutorial eye at 26; eyes at 60 and 94; cannons at 9, 43 and 77;
        // libelule_Medium for every other value.
        for (; a <= 100; a++)
        {
            if ((a + 12) % 20 == 0)
            {
                ret.Add(modSpawn.rndPOWShieldWave(gd, a * i));
            }
            else if (a % 71 == 0)
            {
                ret.Add(modSpawn.triC_HardPourTutorial(gd, a * i));
            }
            else if (a + 8 == 34)
            {
                ret.Add(modSpawn.oeilTutorial(gd, a * i));

            }
            else if ((a + 8) % 34 == 0)
            {
                ret.Add(modSpawn.oeil(gd, a * i));
            }
            else if ((a + 8) % 17 == 0)
            {
                ret.Add(modSpawn.canon(gd, a * i));
            }
            else
            {
                ret.Add(modSpawn.libelule_Medium(gd, a * i));
            }
        }
        a = 101;//pour avoir un avantage sur l'intensité des libelles
        // Phase two: earlier checks win ties, so multiples of 15 (105 to 195) always become shield
        // waves, then 61, 23 and 19 in that order, e.g. a = 114 gives a cannon at 3648.
        for (; a <= 200; a++)
        {
            if (a%15 == 0)
            {
                ret.Add(modSpawn.rndPOWCoeurShieldWave(gd, a * i));
            }
            else if (a % 61 == 0)
            {
                ret.Add(modSpawn.triC_Hard(gd, a * i));
            }
            else if (a % 23 == 0)
            {
                ret.Add(modSpawn.oeil(gd, a * i));
            }
            else if (a % 19 == 0)
            {
                ret.Add(modSpawn.canon(gd, a * i));
            }
            else
            {
                ret.Add(modSpawn.libelule_Medium(gd, a * i));
            }
        }
        //fin1 
        //deb2
        ret.Add(modSpawn.laser(gd, 200 * i));

        a = 201;//pour avoir un avantage sur l'intensité des libelles
        // Phase three uses the same precedence: a = 255 divides by both 15 and 51 but gets the
        // shield wave, while 204 gets triC_Hard and multiples of 11 not caught earlier get
        // cannons.
        for (; a <= 300; a++)
        {
            if (a % 15 == 0)
            {
                ret.Add(modSpawn.rndPOWCoeurShieldWave(gd, a * i));
            }
            else if (a % 51 == 0)
            {
                ret.Add(modSpawn.triC_Hard(gd, a * i));
            }
            else if (a % 15 == 0)
            {
                ret.Add(modSpawn.oeil(gd, a * i));
            }
            else if (a % 11 == 0)
            {
                ret.Add(modSpawn.canon(gd, a * i));
            }
            else
            {
                ret.Add(modSpawn.libelule_Medium(gd, a * i));
            }
        }

        return ret;

    }
}
