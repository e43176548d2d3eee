/*
 * Builds an easy spawn schedule with one spawn per index i at tick i * 45. The first loop, indexes
 * 2 to 75, places one-off events at chosen indexes and a libelule everywhere else; a gift heart
 * follows; the second loop, 76 to 150, picks spawns by divisibility tests.
 */
using System.Collections.Generic;

public class SM_Classic_Easy : SpawnManager
{
    private const int FACTEUR = 45;

    public SM_Classic_Easy(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    { }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> toReturn;
        int i;

        toReturn = new List<SpawnRequest>();

        modConst.Randomize(1);  // defini le seed

        toReturn.Add(new HeroPositionSpawnRequest(0, 2.5f, 2.5f));
        toReturn.Add(modSpawn.musique(gd.dataMusic.MSC_AloneInTheAttic, 0, 60));
        toReturn.Add(modSpawn.plasma(gd, 0));
        toReturn.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));


        // The first loop covers ticks 2 * 45 = 90 to 75 * 45 = 3375.
        for (i = 2; i <= 75; i++)
        {
            if ((i == 15))
            {
                toReturn.Add(modSpawn.wave(gd, i * FACTEUR));
            }
            else if (i == 30)
            {
                toReturn.Add(modSpawn.shield(gd, i * FACTEUR));
            }
            else if (i == FACTEUR)
            {
                toReturn.Add(modSpawn.coeur(gd, i * FACTEUR));
            }
            else if (i == 60)
            {
                toReturn.Add(modSpawn.shield(gd, i * FACTEUR));
            }
            else if (i == 75)
            {
                toReturn.Add(modSpawn.coeur(gd, i * FACTEUR));
            }
            else if (i == 90)
            {
                toReturn.Add(modSpawn.wave(gd, i * FACTEUR));
            }
            else if (i == 71)
            {
                toReturn.Add(modSpawn.triC_EasyPourTutorial(gd, i * FACTEUR));
            }
            else if (i % 52 == 0)
            {
                toReturn.Add(modSpawn.canon(gd, i * FACTEUR));
            }
            else if (i == 26)
            {
                toReturn.Add(modSpawn.oeilTutorial(gd, i * FACTEUR));
            }
            else if (i % 26 == 0)
            {
                toReturn.Add(modSpawn.oeil(gd, i * FACTEUR));
            }
            else
            {
                toReturn.Add(modSpawn.libelule_Easy(gd, i * FACTEUR));
            }
        }
        // cadeau
        i++; toReturn.Add(modSpawn.coeur(gd, i * FACTEUR));

        // Restarting at 76 means index 77 also gets its regular libelule at the same tick as the
        // gift heart.
        for (i = 76; i <= 150; i++)
        {
            // Branch order settles overlaps: 84 divides by both 14 and 21 and gets the power-up,
            // while 122 divides by 61 and gets triC.
            if (i % 14 == 0)
            {
                toReturn.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * FACTEUR));
            }
            else if (i % 61 == 0)
            {
                toReturn.Add(modSpawn.triC_Easy(gd, i * FACTEUR));
            }
            else if (i % 21 == 0)
            {
                toReturn.Add(modSpawn.oeil(gd, i * FACTEUR));
            }
            else if (i % 26 == 0)
            {
                toReturn.Add(modSpawn.canon(gd, i * FACTEUR));
            }
            else
            {
                toReturn.Add(modSpawn.libelule_Easy(gd, i * FACTEUR));
            }
        }

        return toReturn;
    }
}
