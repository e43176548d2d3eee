/*
 * Builds the fixed spawn schedule for an atomic level and hands it to the SpawnManager base. An
 * opening group spawns at time 0, followed by five loops of 101 atoms each whose spacing shrinks
 * from 15 to 11. Each loop starts at its predecessor's last time, so two atoms share each
 * boundary, such as 1500. Canons and extra power-up or wave spawns are attached to chosen counter
 * values.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

public class SM_Atomic_Easy: SpawnManager
{
    private const float FACTEUR = 1.0f;
    public SM_Atomic_Easy(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> result = new List<SpawnRequest>();

        modConst.Randomize(1);

        result.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        result.Add(modSpawn.musique(gd.dataMusic.MSC_Nose1SpecialVersion, 0L, 50));
        result.Add(modSpawn.plasma(gd, 0L));
        result.Add(new HeroPositionSpawnRequest(0, 13f, 12f));

        int nbr = 100;
        int delay = 15;
        for (int cpt = 0; cpt <= nbr; cpt++)
        {
            result.Add(modSpawn.atom(gd, cpt * delay));
            // True for cpt 0 and 52, giving canons at 0 and 780; the else-if branches skip those
            // two values.
            if ((cpt % 52) == 0)
            {
                result.Add(modSpawn.canon(gd, cpt * delay));
            }
            else if (cpt == 24)
            {
                result.Add(modSpawn.wave(gd, cpt * delay));
            }
            else if (cpt == 72)
            {
                result.Add(modSpawn.coeur(gd, cpt * delay));
            }
        }

        // The second phase starts at 100 * 15 = 1500, the time of the first phase's last atom.
        int baseDelay = nbr * delay;
        delay = 14;
        for (int cpt = 0; cpt <= nbr; cpt++)
        {
            int wait = baseDelay + cpt * delay;
            result.Add(modSpawn.atom(gd, wait));
            if ((cpt % 52) == 0)
            {
                result.Add(modSpawn.canon(gd, wait));
            }
            else if ((cpt % 48) == 0)
            {
                result.Add(modSpawn.rndPOWCoeurWave(gd, wait));
            }
        }

        // 1500 + 100 * 14 = 2900; the later bases are 4200 and 5400, and the last phase ends at
        // 6500.
        baseDelay += nbr * delay;
        delay = 13;
        for (int cpt = 0; cpt <= nbr; cpt++)
        {
            int wait = baseDelay + cpt * delay;
            result.Add(modSpawn.atom(gd, wait));
            if ((cpt % 52) == 0)
            {
                result.Add(modSpawn.canon(gd, wait));
            }
            else if ((cpt % 48) == 0)
            {
                result.Add(modSpawn.rndPOW2Coeur1Wave(gd, wait));
            }
        }

        baseDelay += nbr * delay;
        delay = 12;
        for (int cpt = 0; cpt <= nbr; cpt++)
        {
            int wait = baseDelay + cpt * delay;
            result.Add(modSpawn.atom(gd, wait));
            if ((cpt % 52) == 0)
            {
                result.Add(modSpawn.canon(gd, wait));
            }
            else if ((cpt % 33) == 0)
            {
                result.Add(modSpawn.rndPOW2Coeur1Wave(gd, wait));
            }
        }

        baseDelay += nbr * delay;
        delay = 11;
        for (int cpt = 0; cpt <= nbr; cpt++)
        {
            int wait = baseDelay + cpt * delay;
            result.Add(modSpawn.atom(gd, wait));
            if ((cpt % 52) == 0)
            {
                result.Add(modSpawn.canon(gd, wait));
            }
            else if ((cpt % 33) == 0)
            {
                result.Add(modSpawn.rndPOW2Coeur1Wave(gd, wait));
            }
        }

        return result;
    }
}
