/*
 * Builds this level's fixed spawn schedule as a list of timed requests handed to the SpawnManager
 * base. After seeding the random source, it queues four requests at tick 0, then four phases. Each
 * phase adds an atom every 12 ticks and a triC_Hard every 38th step. Canons come on other steps at
 * an interval of 21 in the first two phases, 17 in the third and 13 in the last. A wave or coeur
 * is slotted in whenever the list length hits a multiple of 130 or 65.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class SM_Atomic_Hard : SpawnManager
{
    const float FACTEUR = 1.2f;

    public SM_Atomic_Hard(GameData pGameData) : base(pGameData, getSpawnList(pGameData))
    {
    }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> spawnList = new List<SpawnRequest>();
        //random seed fixe => comprotement aléatoire identique pour chaque lancement de niveau.
        modConst.Randomize(1);

        // These four requests all carry tick 0, so they come due together with the first atom and
        // triC_Hard of phase one.
        spawnList.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));
        spawnList.Add(modSpawn.musique(gd.dataMusic.MSC_Nose1SpecialVersion, 0, 50));
        spawnList.Add(modSpawn.plasma(gd, 0));
        spawnList.Add(new HeroPositionSpawnRequest(0, 13, 12));
        int nbRound = 110;
        int w = 0;
        int wait = 12;

        // Each phase loops i from 0 through nbRound inclusive, which is 111 steps. With a wait of
        // 12, phase one covers ticks 0 to 1320.
        for (int i = 0; i <= nbRound; i++)
        {
            int spawnTick = w + i * wait;
            // The length is checked before this step's atom is added, and a step adds one to three
            // entries, so some multiples of 65 are skipped. At a length of 130 a wave is added,
            // never a coeur, because the 130 test comes first.
            if (spawnList.Count > 10 && spawnList.Count % 130 == 0)
                spawnList.Add(modSpawn.wave(gd, spawnTick));
            else if (spawnList.Count > 10 && spawnList.Count % 65 == 0)
                spawnList.Add(modSpawn.coeur(gd, spawnTick));
            spawnList.Add(modSpawn.atom(gd, spawnTick));
            if (i % 38 == 0)
                spawnList.Add(modSpawn.triC_Hard(gd, spawnTick));
            else if (i % 21 == 0)
                spawnList.Add(modSpawn.canon(gd, spawnTick));
        }

        // w moves to the last tick of the phase just built, so phase two runs from 1320 to 2640
        // and phase three from 2640 to 3960. Tick 1320 therefore gets an atom from both phase one
        // and phase two.
        w += nbRound * wait;
        wait = 12;
        for (int i = 0; i <= nbRound; i++)
        {
            int spawnTick = w + i * wait;
            if (spawnList.Count > 10 && spawnList.Count % 130 == 0)
                spawnList.Add(modSpawn.wave(gd, spawnTick));
            else if (spawnList.Count > 10 && spawnList.Count % 65 == 0)
                spawnList.Add(modSpawn.coeur(gd, spawnTick));
            spawnList.Add(modSpawn.atom(gd, spawnTick));
            if (i % 38 == 0)
                spawnList.Add(modSpawn.triC_Hard(gd, spawnTick));
            else if (i % 21 == 0)
                spawnList.Add(modSpawn.canon(gd, spawnTick));
        }

        w += nbRound * wait;
        wait = 12;
        for (int i = 0; i <= nbRound; i++)
        {
            int spawnTick = w + i * wait;
            if (spawnList.Count > 10 && spawnList.Count % 130 == 0)
                spawnList.Add(modSpawn.wave(gd, spawnTick));
            else if (spawnList.Count > 10 && spawnList.Count % 65 == 0)
                spawnList.Add(modSpawn.coeur(gd, spawnTick));
            spawnList.Add(modSpawn.atom(gd, spawnTick));
            if (i % 38 == 0)
                spawnList.Add(modSpawn.triC_Hard(gd, spawnTick));
            else if (i % 17 == 0)//on rajoute un peu de pression sur le temps.
                spawnList.Add(modSpawn.canon(gd, spawnTick));
        }

        w += nbRound * wait;
        wait = 12;
        // The last phase runs nbRound * 5 + 1 = 551 steps, from tick 3960 to 3960 + 550 * 12 =
        // 10560.
        for (int i = 0; i <= nbRound * 5; i++)
        {
            int spawnTick = w + i * wait;
            if (spawnList.Count > 10 && spawnList.Count % 130 == 0)
                spawnList.Add(modSpawn.wave(gd, spawnTick));
            else if (spawnList.Count > 10 && spawnList.Count % 65 == 0)
                spawnList.Add(modSpawn.coeur(gd, spawnTick));
            spawnList.Add(modSpawn.atom(gd, spawnTick));
            if (i % 38 == 0)
                spawnList.Add(modSpawn.triC_Hard(gd, spawnTick));
            else if (i % 13 == 0)
                spawnList.Add(modSpawn.canon(gd, spawnTick));
        }

        return spawnList;
    }
}
