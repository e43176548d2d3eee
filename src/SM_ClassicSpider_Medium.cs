/*
 * Builds the spawn list for the medium spider level. At tick 0 it adds music, plasma, the hero
 * position, a sun enemy and an eye, followed by 374 waves spaced 34 ticks apart. Each wave index
 * picks one request through divisibility tests checked in order. The divisors shrink across five
 * blocks, so power-ups, eyes and cannons come more often later.
 */
using System.Collections.Generic;

public class SM_ClassicSpider_Medium : SpawnManager
{
    public SM_ClassicSpider_Medium(GameData pGameData)
        : base(pGameData, getSpawnList(pGameData))
    {
    }
    static private List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> lst = new List<SpawnRequest>();
        modConst.Randomize(1);

        lst.Add(modSpawn.musique(gd.dataMusic.MSC_Memories, 0, 70));
        lst.Add(modSpawn.plasma(gd, 0));

        lst.Add(new HeroPositionSpawnRequest(0, 13, 12));
        lst.Add(new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescSoleil(gd)));

        // Wave i spawns at tick i * gap, so the first wave comes at tick 68 and the last at 375 *
        // 34 = 12750.
        int gap=34;
       

        lst.Add(modSpawn.oeil(gd, 0));

        int i;
        // For example, i = 50 gives a shield wave at tick 1700, i = 40 gives a cannon, and other
        // indices give a little spider.
        for (i = 2 ; i <= 75 ; i++)
        {
            if (i % 25 == 0) lst.Add(modSpawn.rndPOWShieldWave(gd, i * gap));
            else
            if (i % 20 == 0) lst.Add(modSpawn.canon(gd, i * gap));
            else lst.Add(modSpawn.littleSpider(gd, i * gap));
        }
        for (  i = 76; i <= 150; i++)
        {
            // Order matters: i = 120 divides by both 24 and 20, and it yields
            // rndPOWCoeurShieldWave rather than canon.
            if (i % 24 == 0) lst.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * gap));
            else
            if (i % 35 == 0) lst.Add(modSpawn.oeil(gd, i * gap));
            else
            if (i % 20 == 0) lst.Add(modSpawn.canon(gd, i * gap));
            else lst.Add(modSpawn.littleSpider(gd, i * gap));
        }
        for ( i = 151; i <= 225; i++)
        {
            if (i % 24 == 0) lst.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * gap));
            else
            if (i % 25 == 0) lst.Add(modSpawn.oeil(gd, i * gap));
            else
            if (i % 15 == 0) lst.Add(modSpawn.canon(gd, i * gap));
            else lst.Add(modSpawn.littleSpider(gd, i * gap));
        }
        for ( i = 226; i <= 300; i++)
        {
            if (i % 24 == 0) lst.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * gap));
            else
            if (i % 20 == 0) lst.Add(modSpawn.oeil(gd, i * gap));
            else
            if (i % 15 == 0) lst.Add(modSpawn.canon(gd, i * gap));
            else lst.Add(modSpawn.littleSpider(gd, i * gap));
        }
        for ( i = 301; i <= 375; i++)
        {
            // In the last block, any index divisible by 16, 15 or 12 interrupts the little
            // spiders. For example, i = 336 divides by both 16 and 12 and yields the power-up
            // wave.
            if (i % 16 == 0) lst.Add(modSpawn.rndPOWCoeurShieldWave(gd, i * gap));
            else
            if (i % 15 == 0) lst.Add(modSpawn.oeil(gd, i * gap));
            else
            if (i % 12 == 0) lst.Add(modSpawn.canon(gd, i * gap));
            else lst.Add(modSpawn.littleSpider(gd, i * gap));
        }

        return lst;
    }


}
